/*
 * Abstract base for template items that builds on VersionedDocument and is serialized as a
 * TemplateItem node, naming a Type field and TypeNameResolver as the node descriptor type.
 * Subclasses must implement IsMatch to compare themselves with another template. Name and the
 * protected Thumbnail are serialized, Thumbnail under the node name LargeImageInBase64, while
 * ThumbnailImage has no serialization attribute.
 */
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using DocumentVersions;
using TypeNaming3;

namespace Templates2
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TemplateItem", TypeFieldName = "Type", NodeDescriptorType = typeof(TypeNameResolver))]
	internal abstract class TemplateItemBase : VersionedDocument
	{
		private BitmapSource _thumbnailImage;

		private string _name;

		private string _thumbnail;

		public abstract bool IsMatch(TemplateItemBase other);

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name", AsTreeNode = true, ValueAsNodeContent = true)]
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LargeImageInBase64", AsTreeNode = true, ValueAsNodeContent = true)]
		protected string Thumbnail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// As with Name and Thumbnail, the getter returns null and the setter discards its value.
		/// </summary>
		public BitmapSource ThumbnailImage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TemplateItemBase()
		{
		}
	}
}

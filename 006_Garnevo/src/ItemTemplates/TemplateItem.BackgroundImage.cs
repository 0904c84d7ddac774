/*
 * Defines ItemTemplate, the concrete TemplateItemBase serialized under the TemplateItem node name.
 * IsVersionCompatible returns true, and IsMatch returns true for any other template, null
 * included.
 */
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using SchemaStore.Core;
using Templates2;

namespace ItemTemplates
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TemplateItem")]
	internal class ItemTemplate : TemplateItemBase
	{
		private BitmapSource _image;

		private PageLoader _kind;

		/// <summary>
		/// Kind carries no serialization attribute; its getter returns null and its setter discards
		/// the value, so _kind is never assigned.
		/// </summary>
		public PageLoader Kind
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
		protected override bool IsVersionCompatible()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemTemplate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemTemplate(PageLoader kind)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsMatch(TemplateItemBase other)
		{
			return true;
		}
	}
}

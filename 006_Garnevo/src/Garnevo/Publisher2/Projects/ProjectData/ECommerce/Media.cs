/*
 * A serializable Media tree node pairing a MediaKind with a URL string; both properties are plain
 * get/set with no validation or change notification, unlike Item's properties.
 */
using System.Runtime.CompilerServices;
using App.Media2;

namespace Garnevo.Publisher2.Projects.ProjectData.ECommerce
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Media")]
	internal class Media
	{
		private MediaKind _type;

		private string _url;

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Type")]
		public MediaKind Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _type;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_type = value;
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Url")]
		public string Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_url = value;
			}
		}

		/// <summary>
		/// Leaves Type at the enum's default value and Url null until they are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Media()
		{
		}
	}
}

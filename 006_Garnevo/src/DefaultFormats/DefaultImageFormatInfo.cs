/*
 * Describes the Swf page format in the image format hierarchy: it reports itself as neither
 * compressible nor lossless and has no settings of its own, so Clone builds an empty copy through
 * the private copy constructor.
 */
#region Using Directives

using System.Drawing.Imaging;

using ImageFormats;

using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Utilities.XmlSerialization;

#endregion

namespace DefaultFormats
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImageFormatInfo")]
	internal class DefaultImageFormatInfo : ImageFormatInfoBase
	{
		#region Properties

		public override PageImageFormat ResolvePageFormat()
		{
			return PageImageFormat.Swf;
		}

		public override bool IsCompressible()
		{
			return false;
		}

		public override bool IsLossless()
		{
			return false;
		}

		#endregion

		//******************************************************************

		#region Constructors - Destructors

		public DefaultImageFormatInfo() { }

		/// <summary>
		/// The source is not read, since the class has no fields to copy.
		/// </summary>
		private DefaultImageFormatInfo(DefaultImageFormatInfo source)
		{ }

		#endregion

		//******************************************************************		

		#region Clone Methods

		public override ImageFormatInfoBase Clone()
		{
			return new DefaultImageFormatInfo(this);
		}

		#endregion
	}
}

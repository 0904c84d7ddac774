#region Using Directives

using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Utilities.XmlSerialization;

using ImageFormats;

#endregion

namespace FormatVariants
{
	/// <summary>
	/// The JPG page format, used when no other format is chosen. It has no options; it is
	/// compressible and lossy.
	/// </summary>
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImageFormatInfo")]
	internal class FallbackFormatInfo : ImageFormatInfoBase
	{
		public override PageImageFormat ResolvePageFormat()
		{
			return PageImageFormat.Jpeg;
		}

		public override bool IsCompressible()
		{
			return true;
		}

		public override bool IsLossless()
		{
			return false;
		}

		public override ImageFormatInfoBase Clone()
		{
			return new FallbackFormatInfo();
		}
	}
}

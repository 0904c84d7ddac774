/*
 * Abstract root of the page image format types. The reflection serializer writes all of them under
 * one ImageFormatInfo node and tells them apart through TypeNameResolver on the Type field. A
 * static constructor builds one shared instance per format. FromPageFormat returns those shared
 * instances, while CreateFromPageFormat clones one so the caller gets its own copy. Subclasses
 * supply the page format and the compressible and lossless flags, and this class derives equality,
 * hashing and ToString from ResolvePageFormat alone.
 */
#region Using Directives

using System;
using System.Drawing.Imaging;
using System.Linq;

using DefaultFormats;

using FormatVariants;

using ImageFormatExtensions;

using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Publisher2.Properties;
using Garnevo.Utilities.XmlSerialization;

using NameMapping2;

using PngFormats;

#endregion

namespace ImageFormats
{
	[ReflectionSerializationBase.SerializeTreeNode(
		  TreeNodeName = "ImageFormatInfo",
		  TypeFieldName = "Type",
		  NodeDescriptorType = typeof(TypeNameResolver))]
	internal abstract class ImageFormatInfoBase
	{
		#region Private Fields

		/// <summary>
		/// Shared prototypes, one per PageImageFormat value, filled once in the static constructor.
		/// SVGFormat holds the Swf format.
		/// </summary>
		private static readonly PngImageFormatInfo PNGFormat;
		private static readonly FallbackFormatInfo JPGFormat;
		private static readonly DefaultImageFormatInfo SVGFormat;

		#endregion

		//******************************************************************

		#region Properties

		public string DisplayName
		{
			get { return UIFeatures.PDFPageFormatEnumToString(this.ResolvePageFormat()); }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
												  Justification = "Cant refactored because of deserialization.")]
		public abstract PageImageFormat ResolvePageFormat();

		public abstract bool IsCompressible();

		public abstract bool IsLossless();

		#endregion

		//******************************************************************		

		#region Constructors - Destructors

		protected ImageFormatInfoBase() {}

		protected ImageFormatInfoBase(ImageFormatInfoBase source)
		{}

		static ImageFormatInfoBase()
		{
			PNGFormat = new PngImageFormatInfo();
			JPGFormat = new FallbackFormatInfo();
			SVGFormat = new DefaultImageFormatInfo();
		}

		#endregion

		//******************************************************************

		#region Static Methods

		public static ImageFormatInfoBase FromPageFormat(PageImageFormat imageFormat)
		{
			switch (imageFormat)
			{
				case PageImageFormat.Png:
					return PNGFormat;
				case PageImageFormat.Jpeg:
					return JPGFormat;
				case PageImageFormat.Swf:
					return SVGFormat;

				default:
					throw new NotSupportedException(imageFormat + " is not supported.");
			}
		}

		/// <summary>
		/// Cloning keeps a caller's changes, such as PNG settings, off the shared instance that
		/// FromPageFormat gives to every caller.
		/// </summary>
		public static ImageFormatInfoBase CreateFromPageFormat(PageImageFormat imageFormat)
		{
			ImageFormatInfoBase info = FromPageFormat(imageFormat);

			return info.Clone();
		}

		public abstract ImageFormatInfoBase Clone();

		#endregion

		//******************************************************************

		#region Object Members

		public override string ToString()
		{
			return ResolvePageFormat().GetFileExtension();
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Contains(System.String)",
												  Justification = "Code Complexity")]
		public override bool Equals(object obj)
		{
			ImageFormatInfoBase imf = obj as ImageFormatInfoBase;

			// Two objects are equal when they resolve to the same PageImageFormat. For example,
			// two PngImageFormatInfo instances with different settings compare equal here,
			// although PngImageFormatInfo overrides this to compare its settings as well.
			if (null != imf)
				return this.ResolvePageFormat() == imf.ResolvePageFormat();

			return false;
		}

		public override int GetHashCode()
		{
			return this.ResolvePageFormat().GetHashCode();
		}

		#endregion
	}
}

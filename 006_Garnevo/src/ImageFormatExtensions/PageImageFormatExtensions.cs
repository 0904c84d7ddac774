/*
 * Extension methods convert between the PageImageFormat and MobilePageImageFormat enums, the
 * System.Drawing ImageFormat class and file extension strings. GetAliases builds its wildcard
 * pattern from GetDisplayName, while GetFileExtension hands the work to UIFeatures. The switches
 * cover Jpeg and Png, and all of them except GetDisplayName also cover a third case: Swf, or Auto
 * for the mobile enum. Any other value raises NotSupportedException.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Publisher2.Properties;

#endregion

namespace ImageFormatExtensions
{
	internal static class PageImageFormatExtensions
	{
		public static string GetFileExtension(this PageImageFormat imageFormat)
		{
			return UIFeatures.PDFPageFormatEnumToString(imageFormat);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
												  Justification = "Cant refactored because of deserialization.")]
		public static IEnumerable<string> GetAliases(this PageImageFormat imageFormat)
		{
			string ext = imageFormat.GetDisplayName();

			// For Png this yields "*.png". For Swf, GetDisplayName throws, and the exception
			// appears when the sequence is first enumerated, not when GetAliases is called.
			yield return "*" + ext;
		}

		public static ImageFormat ToDrawingFormat(this PageImageFormat imageFormat)
		{
			switch (imageFormat)
			{
				case PageImageFormat.Jpeg:
					return ImageFormat.Jpeg;
				case PageImageFormat.Png:
					return ImageFormat.Png;
				case PageImageFormat.Swf:
					// Swf has no System.Drawing counterpart, so callers get null instead of an
					// exception and must check for it.
					return null;

				default:
					throw new NotSupportedException("Image format is not implemented.");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
												  Justification = "Cant refactored because of deserialization.")]
		public static PageImageFormat ToPageImageFormat(this MobilePageImageFormat imageFormat)
		{
			switch (imageFormat)
			{
				case MobilePageImageFormat.Jpeg:
					return PageImageFormat.Jpeg;
				case MobilePageImageFormat.Png:
					return PageImageFormat.Png;
				case MobilePageImageFormat.Auto:
					return PageImageFormat.Swf;

				default:
					throw new NotSupportedException("Image format is not implemented.");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
												  Justification = "Cant refactored because of deserialization.")]
		public static string GetDisplayName(this PageImageFormat imageFormat)
		{
			switch (imageFormat)
			{
				case PageImageFormat.Jpeg:
					return ".jpg";
				case PageImageFormat.Png:
					return ".png";

				default:
					throw new NotSupportedException("Image format is not implemented.");
			}
		}
	}
}

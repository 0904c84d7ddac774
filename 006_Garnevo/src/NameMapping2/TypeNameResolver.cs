#region Using Directives
using FormatVariants;

using System;

using DefaultFormats;


using Garnevo.Publisher2.Data.PdfImport.ImageFormat;

using Naming;

using PngFormats;

#endregion

namespace NameMapping2
{
	/// <summary>
	/// Maps each format class to the name of its PageImageFormat value and back, for example
	/// PngImageFormatInfo to "Png". Both directions must stay in step, or data that was saved will
	/// not load again.
	/// </summary>
	internal class TypeNameResolver : TypeNameRegistry
	{
		#region Constructors - Destructors

		public TypeNameResolver() { }

		#endregion

		//******************************************************************

		#region Name Mapping

		protected override string GetNameForType(Type type)
		{
			if (type == typeof(PngImageFormatInfo))
				return PageImageFormat.Png.ToString();
			if (type == typeof(FallbackFormatInfo))
				return PageImageFormat.Jpeg.ToString();
			if (type == typeof(DefaultImageFormatInfo))
				return PageImageFormat.Swf.ToString();

			// Returns null for any type that is not mapped, and GetTypeForName does the same for
			// an unknown name.
			return null;
		}

		protected override string GetTypeForName(string name)
		{
			if (name == PageImageFormat.Png.ToString())
				return typeof(PngImageFormatInfo).FullName;
			if (name == PageImageFormat.Jpeg.ToString())
				return typeof(FallbackFormatInfo).FullName;
			if (name == PageImageFormat.Swf.ToString())
				return typeof(DefaultImageFormatInfo).FullName;

			return null;
		}

		#endregion
	}
}

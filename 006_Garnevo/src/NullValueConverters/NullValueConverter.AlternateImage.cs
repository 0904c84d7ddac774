using System;
using System.IO;

namespace NullValueConverters
{
	public partial class NullValueConverter
	{
		private const string AlternateImageKeyword = "AlternateImage";

		/// <summary>
		/// Whether the alternate image named in the parameter is missing. The image path follows the
		/// keyword after a separator, as in "AlternateImage:C:\Images\cover.png"; no path counts as
		/// missing.
		/// </summary>
		private bool NotExists(string parameter, bool flag)
		{
			int start = parameter.IndexOf(AlternateImageKeyword, StringComparison.Ordinal) + AlternateImageKeyword.Length;
			string path = parameter.Substring(start).TrimStart(':', '=', '|', ' ');
			return path.Length == 0 || !File.Exists(path);
		}
	}
}

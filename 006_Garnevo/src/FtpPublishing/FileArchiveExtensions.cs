using System.IO;

namespace FileArchive
{
	/// <summary>
	/// How an archive's target folder is read: None takes the folder as it is.
	/// </summary>
	internal enum ReadOptions
	{
		None
	}

	internal static class FileArchiveExtensions
	{
		/// <summary>
		/// Makes sure the folder that an archive is unpacked into exists. Returns whether the folder
		/// is there.
		/// </summary>
		public static bool ExtractZipToDirectory(string directory, ReadOptions options, bool overwrite)
		{
			try
			{
				Directory.CreateDirectory(directory);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (System.UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}

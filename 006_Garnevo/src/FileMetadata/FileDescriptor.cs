/*
 * Wraps an optional file path and exposes read-only facts about it: full path, name, size in bytes
 * or as scaled text, and a slug form of the name. An empty or null path leaves the FileInfo null,
 * so the properties return an empty string, -1 or false instead of throwing.
 */
namespace FileMetadata {
	using System;
	using System.IO;
	using System.Text;
	using Garnevo.Publisher2.Framework;

	class FileDescriptor : CommandBindingHostBase {

		FileInfo file;

		public FileDescriptor(string filePath) {
			if(!string.IsNullOrEmpty(filePath))
				file = new FileInfo(filePath);
		}

		#region Properties

		public string FilePath {
			get { return file?.FullName ?? string.Empty; }
		}

		public string FileSizeFriendly {
			get {
				if(file?.Exists == true) {
					const int byteConversion = 1024;
					double bytes = Convert.ToDouble(file.Length);

					// Thresholds are powers of 1024, for example 1,572,864 bytes is below 1024^3
					// but at least 1024^2, giving "1.5 MB".
					if (bytes >= Math.Pow(byteConversion, 3)) //GB Range
						return string.Concat(Math.Round(bytes / Math.Pow(byteConversion, 3), 2), " GB");
					else if (bytes >= Math.Pow(byteConversion, 2)) //MB Range
						return string.Concat(Math.Round(bytes / Math.Pow(byteConversion, 2), 2), " MB");
					else if (bytes >= byteConversion) //KB Range
						return string.Concat(Math.Round(bytes / byteConversion, 2), " KB");
					else //Bytes
						return string.Concat(bytes, " Bytes");
				}
				return string.Empty;
			}
		}

		public long FileSize => file?.Exists == true ? file.Length : -1;

		public string FileName => file?.Name ?? string.Empty;

		public string FileNameSlug { get; private set; }

		/// <summary>
		/// Reading this getter also recomputes FileNameSlug, which stays null until this property
		/// is read.
		/// </summary>
		public bool WillBeSlugified {
			get {
				FileNameSlug = FilenameSluggify(file?.Name);
				return FileNameSlug != file?.Name;
			}
		}

		#endregion

		#region Helpers

		static string FilenameSluggify(string input) {
			if(string.IsNullOrEmpty(input))
				return input;

			// Only the text before the last dot is slugified and the extension is appended
			// unchanged, so "a.tar.gz" keeps ".gz".
			int dotIndex = input.LastIndexOf('.');
			string extension = dotIndex >= 0 ? input.Substring(dotIndex) : string.Empty;
			string name = dotIndex >= 0 ? input.Remove(dotIndex) : input;
            var builder = new StringBuilder();
            var slugify = new Slugify(builder);
            name = slugify.Generate(name) + extension;

			return name;
		}

		#endregion
	}
}

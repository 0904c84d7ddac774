namespace FileMetadata {
	using System.Text;

	/// <summary>
	/// Makes a file name safe for a web address (FileDescriptor.FilenameSluggify): letters and
	/// digits in lower case, every other run of characters one hyphen, none at either end; the
	/// result is built in the given builder.
	/// </summary>
	class Slugify {
		readonly StringBuilder builder;

		public Slugify(StringBuilder builder) {
			this.builder = builder;
		}

		public string Generate(string text) {
			builder.Clear();
			bool pendingHyphen = false;
			foreach(char c in text) {
				if(char.IsLetterOrDigit(c) && c < 128) {
					if(pendingHyphen && builder.Length > 0)
						builder.Append('-');
					pendingHyphen = false;
					builder.Append(char.ToLowerInvariant(c));
				} else {
					pendingHyphen = true;
				}
			}
			return builder.ToString();
		}
	}
}

using System;
using System.Linq;

namespace TextWrappers
{
	/// <summary>
	/// String type that will condition values to remove
	/// invalid names in every file/folder etc.
	/// </summary>
	public class TextValue
	{
		private string _fileName;

		/// <summary>
		/// Cast that converts <see cref="TextValue"/> to <see cref="String"/>.
		/// </summary>
		/// <param name="f">File name to convert</param>
		/// <returns>String conversion result</returns>
		public static implicit operator string(TextValue f)
		{
			// A null TextValue throws NullReferenceException here rather than converting to null.
			return f.ReadText();
		}

		/// <summary>
		/// Public value of <see cref="TextValue"/>.
		/// </summary>
		public string ReadText()
		{
			return _fileName;
		}

		private void SetText(string value)
		{
			_fileName = value;
		}

		/// <summary>
		/// Initialize a TextValue from an existing file name to be
		/// cleaned.
		/// </summary>
		/// <param name="fileName">File name to clean</param>
		public TextValue(string fileName)
		{
			// The value is cleaned once at construction, so every later read returns the same
			// cleaned text.
			SetText(CleanFileName(fileName));
		}

		/// <summary>
		/// Clean a string to remove invalids characters expected for 
		/// a file name to Hard The File System.
		/// </summary>
		/// <param name="fileName">File name to clean</param>
		/// <returns>File name cleaned</returns>
		private static string CleanFileName(string fileName)
		{
			// Trimming comes before filtering, so whitespace left at the ends after removing
			// invalid characters stays. Example: " a|b " gives "ab" on Windows. A null argument
			// throws.
			return string.Concat(fileName.Trim().Where(c => !IsInvalidCharacter(c)));
		}

		private static bool IsInvalidCharacter(char c)
		{
			// The invalid set comes from the running platform, so the same input can clean
			// differently on another OS.
			return System.IO.Path.GetInvalidFileNameChars().Contains(c);
		}
	}
}

/*
 * Exposes the work and documents folder paths through properties marked obsolete, and returns a
 * fixed address for the default SFX icon.
 */
using System;
using System.Runtime.CompilerServices;
using Garnevo.Publisher2.Properties;

namespace Garnevo.Publisher2
{
	////////////////////////////////////////////////////////////////////////////////////////////////////
	static partial class Globals
	{
		/// <summary>
		/// The false argument makes using this property a compiler warning rather than an error, so
		/// callers still build.
		/// </summary>
		[Obsolete("Toлько для ApplicationFileSystemPreparer'a. Для получения пути использовать WORK_FOLDER_PATH", false)]
		public static PathItem WorkFolderPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the value of WORK_FOLDER_PATH, so reading either name gives the same
				// folder.
				return WORK_FOLDER_PATH;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		[Obsolete("Toлько для ApplicationFileSystemPreparer'a. Для получения пути использовать DOCS_FOLDER_PATH", false)]
		public static PathItem DocsFolderPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DOCS_FOLDER_PATH;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static string DEFAULT_SFX_ICON_URI
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The address is a literal in code, so moving the icon means editing this string.
				return "http://samplestore.example/publisher/defaultsfxicon.ico";
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
	}
	
}

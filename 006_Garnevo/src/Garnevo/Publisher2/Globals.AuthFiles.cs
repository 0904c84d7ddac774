/*
 * Builds the publication folder path once per process, under the design folder, and exposes it
 * both as a read-only field and through a property that returns the same value.
 */
using System.Security.Cryptography;
using System.IO;
using System.Drawing.Imaging;
using Garnevo.Utilities;
using System.Runtime.CompilerServices;

namespace Garnevo.Publisher2
{
	////////////////////////////////////////////////////////////////////////////////////////////////////
	static partial class Globals
	{
		public static class PublicationInfo
		{
			public static readonly string PublicationFolderPath;
			////////////////////////////////////////////////////////////////////////////////////////////////////
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PublicationInfo()
			{
				// Placed ahead of the GetResource call so the bootstrapper is initialized before
				// the folder name is fetched.
				Runtime2.Bootstrapper.Initialize();
#pragma warning disable 618
				// A readonly static can only be assigned in a static constructor, so this path
				// stays fixed for the rest of the process.
				Globals.PublicationInfo.PublicationFolderPath = Path.Combine(DESIGN_FOLDER_PATH, Runtime2.Bootstrapper.GetResource(437542));
			}
			////////////////////////////////////////////////////////////////////////////////////////////////////
			public static string PublicationPath
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Returns the field unchanged, so the property and the field give the same
					// string.
					return PublicationFolderPath;
				}
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
}

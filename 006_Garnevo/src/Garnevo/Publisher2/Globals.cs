/*
 * Fills the read-only path, date, size and build fields in the static constructor. It initializes
 * the bootstrapper before any resource lookup, then combines special folders with subfolder names.
 * The order matters where one value is built from another, as AppDataSubPath is built from
 * AppDataPath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

namespace Garnevo.Publisher2
{
	////////////////////////////////////////////////////////////////////////////////////////////////////
	static partial class Globals
	{
		public static readonly string AppDataPath;
		public static readonly string PersonalPath;
		public static readonly string AppDataSubPath;
		public static readonly string LogFolderPath;
		public static readonly string DocumentsPath;
		private static string productName;
		private static PathItem workFolder;
		private static PathItem docsFolder;
		private static string statusMessage;
		public static readonly System.Drawing.Size PreviewSize;
		private static IEnumerable<string> availableLocales;
		private static string sfxArchiveName;
		private static Version productVersion;
		private static string sfxTargetName;
		private static string buildTag;
		public static readonly int BuildNumber;
		private static string companyName;
		public static readonly DateTime ReleaseDate;
		public static readonly DateTime BuildDate;
		private static bool debugLogging;
		private static Action startupAction;
		private static Action shutdownAction;
		////////////////////////////////////////////////////////////////////////////////////////////////////
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Globals()
		{
#pragma warning disable 618
			// Runs first so the bootstrapper is ready before GetResource is called for the log and
			// documents folder names.
			Runtime2.Bootstrapper.Initialize();
#pragma warning restore 618

#pragma warning disable 618
			Globals.ReleaseDate = new System.DateTime(2014, 8, 13);
			Globals.AppDataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GetDefaultSubfolder());
			{
				// Built from AppDataPath, so this assignment has to stay after the one above.
				Globals.AppDataSubPath = System.IO.Path.Combine(AppDataPath, GetEmptySuffix());
			}

			{
				Globals.PersonalPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), GetEmptySuffix());
			}

			// The log and documents folders share the root given by
			// ResolveAppPath(GetApplicationRoot()), and that root is computed separately for each
			// of them.
			Globals.LogFolderPath = System.IO.Path.Combine(ResolveAppPath(GetApplicationRoot()), Runtime2.Bootstrapper.GetResource(437288));
			Globals.BuildDate = new System.DateTime(2016, 11, 21);
			InitializeState();
			Globals.DocumentsPath = System.IO.Path.Combine(ResolveAppPath(GetApplicationRoot()), Runtime2.Bootstrapper.GetResource(413122));
			Globals.PreviewSize = new System.Drawing.Size(4000, 4000);
			// One more than the revision, so a revision of 41 yields build number 42.
			Globals.BuildNumber = GetBuildRevision() + 1;
		}
	}
	////////////////////////////////////////////////////////////////////////////////////////////////////
}

/*
 * Provides read-only accessors over the Globals state. Most of them return a private field
 * declared beside the static constructor, one reads the build stamp from application settings, and
 * the rest return fixed literals. Globals has an explicit static constructor, so the first call to
 * any of these runs it before the value is read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Garnevo.Publisher2
{
	////////////////////////////////////////////////////////////////////////////////////////////////////
	static partial class Globals
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSfxArchiveName()
		{
			return sfxArchiveName;
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSfxTargetName()
		{
			return sfxTargetName;
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<string> GetAvailableLocales()
		{
			// The stored sequence is returned as it is, without a copy, so every caller gets the
			// same instance.
			return availableLocales;
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static string ProductName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return productName;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static Version ProductVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Version is immutable, so handing out the shared instance cannot let a caller
				// change the stored version.
				return productVersion;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////////////////////////////////////////////////
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetBuildTag()
		{
			return buildTag;
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetBuildStamp()
		{
			// Unlike the neighbouring getters, this reads the application-scoped SettingsKey. That
			// value comes from the application config or, when the config has none, from the
			// default declared on the setting.
			return Properties.Settings.Default.SettingsKey;
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static string CompanyName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return companyName;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static string CloudFullName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// These display names are fixed literals and do not depend on any initialized
				// state.
				return "Garnevo Cloud";
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static string CloudShortName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Cloud";
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
		public static string MobileAppsName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Amicus";
			}
		}

		public static bool ShowExperimentalTab
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Constant true, with no setting or field consulted, so the tab switch changes
				// only by editing this getter.
				return true;
			}
		}
		////////////////////////////////////////////////////////////////////////////////////////////////////
	}
	
}

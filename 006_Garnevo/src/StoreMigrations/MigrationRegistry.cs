/*
 * Keeps a static table that pairs a Version with a migration action taking a DevicePlatform, a
 * NavigationItem and a sequence of SkinSettings. The static constructor fills this table once.
 * Entries run newest first, 2.4.3 then 2.3.29 then 2.3.17, and each is bound to its ApplyVersion
 * method. Migrate is the public entry point and takes a platform, a navigation item, an array of
 * settings and a string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using aRYNVFOE8BxtamaPti;
using CWLUhm9HjQ897fBuguV;
using Devices.Targets;
using IGun1M4d8ck52WcCSps;
using iQcAJT9fhNv4KCtBrtN;
using kVm6St4vXNZXKf2PuwN;
using Navigation2;
namespace StoreMigrations
{
    internal static class MigrationRegistry
    {
        /// <summary>
        /// Every action shares one signature, so the ApplyVersion methods can be stored as method
        /// groups. An array of SkinSettings converts implicitly to the IEnumerable they accept.
        /// </summary>
        private static readonly List<Tuple<Version, Action<DevicePlatform, NavigationItem, IEnumerable<SkinSettings>>>>
            migrations;

        [DebuggerStepThrough]
        public static void Migrate(
            DevicePlatform a, NavigationItem b, SkinSettings[] c, string d)
        {
        }

        [DebuggerStepThrough]
        public static string NormalizePath(string a)
        {
            return null;
        }

        [DebuggerStepThrough]
        public static FolderNode FindLocation(SkinSettings a, string b)
        {
            return null;
        }

        [DebuggerStepThrough]
        public static FolderNode GetLocation(SkinSettings a, string b)
        {
            return null;
        }

        [DebuggerStepThrough]
        static MigrationRegistry()
        {
            // The static constructor runs once, before first use of any member, so the list is
            // filled by the time Migrate or a helper is called. Version compares part by part
            // numerically, so 2.3.29 ranks above 2.3.17, and 2.4.3 ranks above both, matching the
            // list order.
            migrations = new List<Tuple<Version, Action<DevicePlatform, NavigationItem, IEnumerable<SkinSettings>>>>() {
		#region 2.4.3
	            new Tuple<Version, Action<DevicePlatform, NavigationItem, IEnumerable<SkinSettings>>>(new Version(2, 4, 3), ApplyVersion243)
		#endregion
            		#region 2.3.29
	            ,
                new Tuple<Version, Action<DevicePlatform, NavigationItem, IEnumerable<SkinSettings>>>(new Version(2, 3, 29), ApplyVersion2329)
		#endregion
            		#region 2.3.17
	            ,
	            new Tuple<Version, Action<DevicePlatform, NavigationItem, IEnumerable<SkinSettings>>>(new Version(2, 3, 17), ApplyVersion2317)
		#endregion
            };
        }
        [DebuggerStepThrough]
        private static void ApplyVersion2329(DevicePlatform a, NavigationItem b, IEnumerable<SkinSettings> storeFolders)
        {
        }
		[DebuggerStepThrough]
        private static void ApplyVersion243(DevicePlatform a, NavigationItem b, IEnumerable<SkinSettings> storeFolders)
        {
        }
		[DebuggerStepThrough]
        private static void ApplyVersion2317(DevicePlatform a, NavigationItem b, IEnumerable<SkinSettings> storeFolders)
        {
        }

        [DebuggerStepThrough]
        private static void MatchNames(IEnumerable<FolderNode> locations, params string[] names)
        {
        }

        [DebuggerStepThrough]
        private static Version GetVersion(Tuple<Version, Action<DevicePlatform, NavigationItem, IEnumerable<SkinSettings>>> c)
        {
            return null;
        }
        [DebuggerStepThrough]
        private static MediaItem GetMediaItem(SkinSettings a)
        {
            return null;
        }
        [DebuggerStepThrough]
        private static CommonSection GetCommonSection(SkinSettings a)
        {
            return null;
        }
        [DebuggerStepThrough]
        private static PlatformSections GetPlatformSections(SkinSettings a)
        {
            return null;
        }
    }
}

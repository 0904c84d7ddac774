/*
 * Declares the urlmon.dll call that switches a browser control feature on or off, with the flags
 * that choose its scope (thread, process, registry or zone). The feature enum declares only the
 * navigation-sounds entry.
 */
using System;
using System.Runtime.InteropServices;

namespace PublisherTuner.Tools.Native
{
    static class URLMON
    {
        private const string URLMON_DLL = "urlmon.dll";

        /// <summary>
        /// Flags may be combined with bitwise OR; each member is a distinct bit.
        /// </summary>
        [Flags]
        public enum FEATUREMODE
        {
            SET_FEATURE_ON_THREAD = 0x00000001,
            SET_FEATURE_ON_PROCESS = 0x00000002,
            SET_FEATURE_IN_REGISTRY = 0x00000004,
            SET_FEATURE_ON_THREAD_LOCALMACHINE = 0x00000008,
            SET_FEATURE_ON_THREAD_INTRANET = 0x00000010,
            SET_FEATURE_ON_THREAD_TRUSTED = 0x00000020,
            SET_FEATURE_ON_THREAD_INTERNET = 0x00000040,
            SET_FEATURE_ON_THREAD_RESTRICTED = 0x00000080
        }

        public enum INTERNETFEATURELIST
        {
            FEATURE_DISABLE_NAVIGATION_SOUNDS = 21
        }

        /// <summary>
        /// The result is returned as the raw HRESULT integer instead of being thrown as an
        /// exception.
        /// </summary>
        [DllImport(URLMON_DLL)]
        [return: MarshalAs(UnmanagedType.Error)]
        public static extern int CoInternetSetFeatureEnabled
        (INTERNETFEATURELIST FeatureEntry, [MarshalAs(UnmanagedType.U4)] FEATUREMODE dwFlags, bool fEnable);
    }
}

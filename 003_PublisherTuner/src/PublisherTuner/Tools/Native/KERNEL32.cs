/*
 * Declares the kernel32.dll entry points the tuner calls: short path lookup into a caller-sized
 * StringBuilder buffer, last-error retrieval, and symbolic link creation with its
 * file-or-directory flag.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace PublisherTuner.Tools.Native
{
    static class KERNEL32
    {
        private const string KERNEL32_DLL = "kernel32.dll";

        #region Imported function from kernel32.dll

        [DllImport(KERNEL32_DLL, CharSet = CharSet.Auto)]
        public static extern int GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)]
            string path,
            [MarshalAs(UnmanagedType.LPTStr)]
            StringBuilder shortPath,
            int shortPathLength);

        [DllImport(KERNEL32_DLL)]
        public static extern int GetLastError();

        /// <summary>
        /// The native result is a one-byte BOOLEAN, hence I1 marshalling rather than the default
        /// four-byte BOOL.
        /// </summary>
        [DllImport(KERNEL32_DLL)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CreateSymbolicLink(string lpSymlinkFileName, string lpTargetFileName, SymlinkType flags);
        public enum SymlinkType
        {
            SYMLINK_FLAG_FILE = 0,
            SYMLINK_FLAG_DIRECTORY = 1
        };

        #endregion
    }
}

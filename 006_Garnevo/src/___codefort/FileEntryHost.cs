/*
 * Keeps a file path and reports its last segment as the file name, so "docs\a.txt" gives "a.txt".
 */
using System.IO;

namespace ___codefort
{
    internal partial class FileEntryHost : FileEntryBase
    {
        private partial class FileNameResolver : FileNameProvider
        {
            public string FileName
            {
                get { return Path.GetFileName(_filePath); }
            }

            public FileNameResolver(string filePath)
            {
                _filePath = filePath;
            }
        }
    }
}

/*
 * FileSourceBase holding a private nested IFileSource that stores one path and derives FileName
 * from it through FileNameHelper.txw with txr on each read.
 */
namespace ___codefort
{
    internal class FileSourceTask : FileSourceBase
    {
        private class FilePathProvider : IFileSource
        {
            private string filePath;

            public string FileName
            {
                get
                {
                    return FileNameHelper.txw(filePath, FileNameHelper.txr);
                }
            }

            public FilePathProvider(string filePath)
            {
                this.filePath = filePath;
            }
        }
    }

}

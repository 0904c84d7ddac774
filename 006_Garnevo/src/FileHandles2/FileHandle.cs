/*
 * Holds a file path together with readable and writable flags, which are only stored here and
 * never checked against the file system, and both default to false when the constructor omits
 * them.
 */
using FileHandles2;
using System.IO;

namespace FileHandles2 {
    public sealed class FileHandle {

        private string path;

        private bool readable;
        private bool writable;

        public string Path {
            get => path;
            set => path = value;
        }

        public bool IsReadable() {
            return readable;
        }

        public void SetReadable(bool a) {
            readable = a;
        }

        public bool IsWritable() {
            return writable;
        }

        public void SetWritable(bool a) {
            writable = a;
        }

        public FileHandle(string a, bool b = false, bool c = false) {
            Path = a;

            readable = b;
            writable = c;
        }
    }
}

/*
 * Models a book's file tree as it is read from or written to XML. BookFolderInfo holds a list of
 * children that XmlSerializer writes as File or Folder elements according to each item's runtime
 * type, so folders can nest to any depth. BookFileInfo carries checksum, hash and size attributes
 * as stored values, and Crc is parsed from the raw string each time it is read. Path lookup walks
 * the tree one slash-separated segment at a time and matches folder names only, so a file with the
 * same name never matches.
 */
using Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml {
    public abstract class BaseBookItemInfo {
        
        private string name;
        private string path;

        [XmlAttribute("Name")]
        public string Name {
            get => name;
            set => name = value;
        }

        [XmlAttribute("Path")]
        public string Path {
            get => path;
            set => path = value;
        }

        /// <summary>
        /// A name that starts with a tilde counts as hidden; this throws when Name is null, since
        /// StartsWith is called on it.
        /// </summary>
        public bool IsHidden => Name.StartsWith("~");

        protected BaseBookItemInfo() { }
    }

    public class BookFileInfo : BaseBookItemInfo {

        private string rawCrc;
        private string hashString;
        /// <summary>
        /// Stays at -1 when the XML has no Size attribute, because the serializer only sets
        /// properties whose attributes are present.
        /// </summary>
        private long size = -1;

        [XmlAttribute("Crc")]
        public string RawCrc {
            get => rawCrc;
            set => rawCrc = value;
        }

        [XmlIgnore]
        public int Crc => int.Parse(RawCrc);

        [XmlIgnore]
        public int Crc2 => Convert.ToInt32(RawCrc.Replace(':', '#'), 16);

        [XmlAttribute("Hash")]
        public string HashString {
            get => hashString;
            set => hashString = value;
        }

        [XmlIgnore]
        public byte[] Hash => null;

        [XmlAttribute("Size")]
        public long Size {
            get => size;
            set => size = value;
        }

        public BookFileInfo() { }
    }

    public class BookFolderInfo : BaseBookItemInfo {
        private string fullPath;
        private List<BaseBookItemInfo> files;

        public BookFolderInfo() { }

        [XmlAttribute("FullPath")]
        public string FullPath {
            get => fullPath;
            set => fullPath = value;
        }

        /// <summary>
        /// On reading, each element name picks the type to create, so a Folder element's own File
        /// and Folder children fill its Files list recursively.
        /// </summary>
        [XmlElement(typeof(BookFileInfo), ElementName = "File")]
        [XmlElement(typeof(BookFolderInfo), ElementName = "Folder")]
        public List<BaseBookItemInfo> Files {
            get => files;
            set => files = value;
        }

        /// <summary>
        /// Find a child folder with a matching path
        /// </summary>
        public BookFolderInfo FindChildFolderByPath(string path) {
            return FindChildFolderByPath(Files, path);
        }

        /// <summary>
        /// Find a folder with a matching path
        /// </summary>
        public static BookFolderInfo FindChildFolderByPath(List<BaseBookItemInfo> files, string path) {
            if (files == null) {
                return null;
            }

            // The root case returns a new empty folder rather than one from the tree, and it is
            // reached only when files is not null.
            if (path == "" || path == "/") {
                return new BookFolderInfo {
                    FullPath = "",
                    Path = ""
                };
            }

            // Assume the path begins with a '/'
            var pathChunks = path.Split(new char[] { '/' }, StringSplitOptions.None);
            // Depth starts at 1 to skip the empty chunk before the leading slash: "/a/b" splits to
            // "", "a", "b", so a folder named a is found among files and then b among a's Files.
            // Without a leading slash the first segment is skipped too.
            return findChildFolderByPathRecursive(files, pathChunks, 1);
        }

        private static BookFolderInfo findChildFolderByPathRecursive(List<BaseBookItemInfo> files, string[] pathChunks, int depth) {
            // A matched folder whose Files is null also ends the search with null.
            if (files == null || depth >= pathChunks.Length) {
                return null;
            }

            var currSearchName = pathChunks[depth];
            // Only folders are considered, and the first one with an exactly equal, case-sensitive
            // name wins.
            var match = files.OfType<BookFolderInfo>().FirstOrDefault(f => f.Name == currSearchName);

            if (match == null) {
                return null;
            }
            else if (depth == pathChunks.Length - 1) {
                return match;
            }

            return findChildFolderByPathRecursive(match.Files, pathChunks, depth + 1);
        }
    }
}

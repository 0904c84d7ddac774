/*
 * Presents an inner IUriFileSystem through the System.IO.Abstractions IFileSystem shape and can
 * redirect a requested path to a matching entry directly under one root directory. The File and
 * Directory properties are FileWrapper and DirectoryWrapper instances. Path forwards to
 * System.IO.Path. The FileInfo and DirectoryInfo factories get info objects from the inner file
 * system by URI and wrap them in nested classes that forward every member. MapUri uses the Exists
 * checks from File and Directory to decide when to search the root's listing for a
 * case-insensitive name match. Each nested helper keeps a back reference to the owning instance,
 * and the constructor creates them all, so they are usable as soon as construction ends.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Security.AccessControl;
using FileSystemAbstraction;
using FileSystemAdapters;
using FileSystemStubs;

namespace Wrappers.FileSystem
{
    /// <summary>
    /// Utility class to safely pass around file system logic between classes.
    /// </summary>
    internal class MappedFileSystem : IUriFileSystem, IFileSystem
    {
        /// <summary>
        /// Source of every FileInfoBase and DirectoryInfoBase that the info factories hand out. The
        /// nested classes read this private field through their back reference to the owner.
        /// </summary>
        private readonly IUriFileSystem _innerFileSystem;

        /// <summary>
        /// The only place MapUri looks for replacement names. FindMatchingFile lists its files by
        /// pattern, and FindMatchingDirectory lists its immediate subdirectories, so the root
        /// itself is never a candidate.
        /// </summary>
        private readonly DirectoryInfoBase _rootDirectoryInfo;

        /// <summary>
        /// Created once in the constructor and returned by Path. FindMatchingFile and
        /// FindMatchingDirectory use it for extensions, base names and the separator character.
        /// </summary>
        private readonly WrappedPath _pathScheme;
        /// <summary>
        /// Written by the constructor. The private setter of UriScheme is the only other writer.
        /// </summary>
        private string _uriScheme;
        private FileBase _file;
        private IFileInfoFactory _fileInfoFactory;
        private DirectoryBase _directory;
        private IDirectoryInfoFactory _directoryInfoFactory;

        /// <summary>
        /// None of the arguments is checked for null. A null root fails only when MapUri actually
        /// searches it, and a null inner file system fails only when a factory builds an info
        /// object.
        /// </summary>
        public MappedFileSystem(string uriScheme, IUriFileSystem innerFileSystem, DirectoryInfoBase rootDirectoryInfo)
        {
            _uriScheme = uriScheme;
            _innerFileSystem = innerFileSystem;
            _rootDirectoryInfo = rootDirectoryInfo;

            // File and Directory are built without the inner file system or the root. As a result,
            // MapUri's Exists checks and any callers of these two properties do not go through
            // _innerFileSystem.
            _file = new FileWrapper();
            _pathScheme = new WrappedPath(this);
            Directory = new DirectoryWrapper();
            // Both factories receive this instance so their overrides can reach _innerFileSystem
            // and pass the owner into each wrapper they create.
            DirectoryInfo = new DirectoryInfoFactory(this);
            FileInfo = new FileInfoFactory(this);
        }

        public string UriScheme
        {
            get { return _uriScheme; }
            private set { _uriScheme = value; }
        }

        /// <summary>
        /// Returns the single WrappedPath made in the constructor, so every caller shares it.
        /// </summary>
        public PathBase Path { get { return _pathScheme; } }

        public FileBase File
        {
            get { return _file; }
            private set { _file = value; }
        }

        public IFileInfoFactory FileInfo
        {
            get { return _fileInfoFactory; }
            private set { _fileInfoFactory = value; }
        }

        public DirectoryBase Directory
        {
            get { return _directory; }
            private set { _directory = value; }
        }

        public IDirectoryInfoFactory DirectoryInfo
        {
            get { return _directoryInfoFactory; }
            private set { _directoryInfoFactory = value; }
        }

        /// <summary>
        /// Returns an absolute URI for path, replaced by a root entry only when the Exists checks
        /// report nothing there. Both checks test the original LocalPath, but the file search
        /// receives whatever the directory search returned. For an existing file the directory
        /// search still runs. For an existing directory the file search still runs too, because a
        /// directory fails File.Exists.
        /// </summary>
        public System.Uri MapUri(System.Uri path)
        {
            // LocalPath throws InvalidOperationException for a relative Uri, so path must be
            // absolute. A null path fails here with NullReferenceException.
            var cleanPath = path.LocalPath;

            if (Directory.Exists(path.LocalPath) == false) cleanPath = FindMatchingDirectory(cleanPath);
            // Example: /data/Report.TXT does not exist and the root holds report.txt.
            // FindMatchingFile asks the root for Report.* and, if that listing includes
            // report.txt, the lowered extensions .txt and .txt are equal, so that file's full name
            // replaces the path.
            if (File.Exists(path.LocalPath) == false) cleanPath = FindMatchingFile(cleanPath);

            return new System.Uri(cleanPath);
        }

        /// <summary>
        /// Throws ArgumentNullException for null, otherwise passes the URI's LocalPath to the
        /// FileInfoFactory built in the constructor. That factory's createFileInfo override is the
        /// part that turns the string back into a Uri for the inner file system.
        /// </summary>
        public FileInfoBase GetFileInfo(System.Uri uri)
        {
            if (uri == null) throw new System.ArgumentNullException("uri");

            return FileInfo.FromFileName(uri.LocalPath);
        }

        /// <summary>
        /// Directory counterpart of GetFileInfo, with the same null check, routed to
        /// DirectoryInfoFactory.
        /// </summary>
        public DirectoryInfoBase GetDirectoryInfo(System.Uri uri)
        {
            if (uri == null) throw new System.ArgumentNullException("uri");

            return DirectoryInfo.FromDirectoryName(uri.LocalPath);
        }

        /// <summary>
        /// There is no null check, so a null argument raises NullReferenceException. The Uri is
        /// built from FullName alone, so UriScheme plays no part in the result.
        /// </summary>
        public System.Uri GetUri(FileInfoBase fileInfo)
        {
            return new System.Uri(fileInfo.FullName);
        }

        /// <summary>
        /// Same as the file overload, including the NullReferenceException on a null argument.
        /// </summary>
        public System.Uri GetUri(DirectoryInfoBase directoryInfo)
        {
            return new System.Uri(directoryInfo.FullName);
        }

        /// <summary>
        /// Looks in the root for a file with the same base name and an extension that matches when
        /// case is ignored. It returns the first hit's full name, or path unchanged if nothing
        /// matches. The directory part of path is dropped, so a file in the root can stand in for a
        /// request made in any folder.
        /// </summary>
        private string FindMatchingFile(string path)
        {
            // Lowering both sides makes the extension comparison case-insensitive. A path with no
            // extension gives an empty string, which matches only entries whose Extension is also
            // empty.
            var extension = Path.GetExtension(path).ToLower();
            var filename = Path.GetFileNameWithoutExtension(path);

            // The wildcard narrows the listing to names made of the base name, a dot and anything
            // after it. Whether other case variants of the base name are listed is decided by the
            // root's GetFiles.
            var files = _rootDirectoryInfo.GetFiles(filename + ".*");

            foreach (var file in files)
            {
                if (file.Extension.ToLower() == extension)
                {
                    return file.FullName;
                }
            }

            // With no match or an empty listing the input comes back unchanged, and MapUri builds
            // its URI from it as is.
            return path;
        }

        /// <summary>
        /// Compares path against the root's immediate subdirectories, ignoring trailing separators
        /// and using current-culture case-insensitive comparison. Example: path C:\Base\docs\ and a
        /// child C:\base\Docs both trim to text that is equal when case is ignored, so C:\base\Docs
        /// is returned in the root listing's own spelling.
        /// </summary>
        private string FindMatchingDirectory(string path)
        {
            var directories = _rootDirectoryInfo.GetDirectories();

            foreach (var directory in directories)
            {
                // Only DirectorySeparatorChar is trimmed, so a path ending in
                // AltDirectorySeparatorChar keeps that character and is compared with it still
                // attached.
                if (directory.FullName.TrimEnd(Path.DirectorySeparatorChar)
                    .Equals(path.TrimEnd(Path.DirectorySeparatorChar), System.StringComparison.CurrentCultureIgnoreCase))
                {
                    return directory.FullName;
                }
            }

            // Falls back to the input, which MapUri then hands to FindMatchingFile only if
            // File.Exists on the original path is false.
            return path;
        }

        /// <summary>
        /// Fixed at true, whatever the inner file system or the disk does.
        /// </summary>
        public bool CaseSensitive
        {
            get { return true; }
        }

        public bool IsLocal
        {
            get { return true; }
        }

        /// <summary>
        /// Both sizes are reported as null, so callers get no free-space or capacity figure from
        /// this file system.
        /// </summary>
        public long? TotalFreeSpaceBytes { get => null; }

        public long? TotalSizeBytes { get => null; }

        /// <summary>
        /// Builds wrapped info objects for both kinds of entry from the inner file system,
        /// combining what DirectoryInfoFactory and FileInfoFactory each do.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [ExcludeFromCodeCoverage]
        private class FileAndDirectoryInfoFactory : IFileInfoFactory, IDirectoryInfoFactory
        {
            private readonly MappedFileSystem LocalFileSystem;

            public FileAndDirectoryInfoFactory(MappedFileSystem localFileSystem)
            {
                LocalFileSystem = localFileSystem;
            }

            public FileInfoBase FromFileName(string fileName)
            {
                // new System.Uri needs an absolute path here; a relative name such as report.txt
                // throws UriFormatException before the inner file system is asked.
                return new WrappedFileInfo(LocalFileSystem, LocalFileSystem._innerFileSystem.GetFileInfo(new System.Uri(fileName)));
            }

            public DirectoryInfoBase FromDirectoryName(string directoryName)
            {
                return new WrappedDirectoryInfo(LocalFileSystem, LocalFileSystem._innerFileSystem.GetDirectoryInfo(new System.Uri(directoryName)));
            }
        }

        /// <summary>
        /// Gives its DirectoryAdapter base WrappedDirectoryInfo objects that are backed by the
        /// inner file system.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [ExcludeFromCodeCoverage]
        private class DirectoryInfoFactory : DirectoryAdapter<WrappedDirectoryInfo>
        {
            private readonly MappedFileSystem LocalFileSystem;

            public DirectoryInfoFactory(MappedFileSystem localFileSystem)
            {
                LocalFileSystem = localFileSystem;
            }

            /// <summary>
            /// Converts the path string back to a Uri because the inner file system is addressed by
            /// URI. The wrapper also receives the owner, which keeps it tied to this
            /// MappedFileSystem.
            /// </summary>
            protected override WrappedDirectoryInfo createDirectoryInfo(string path)
            {
                return new WrappedDirectoryInfo(LocalFileSystem, LocalFileSystem._innerFileSystem.GetDirectoryInfo(new System.Uri(path)));
            }
        }

        /// <summary>
        /// File counterpart of DirectoryInfoFactory, supplying WrappedFileInfo objects to its
        /// StubFileBase base.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        private class FileInfoFactory : StubFileBase<WrappedFileInfo>
        {
            private readonly MappedFileSystem LocalFileSystem;

            public FileInfoFactory(MappedFileSystem localFileSystem)
            {
                LocalFileSystem = localFileSystem;
            }

            protected override WrappedFileInfo createFileInfo(string fileName)
            {
                return new WrappedFileInfo(LocalFileSystem, LocalFileSystem._innerFileSystem.GetFileInfo(new System.Uri(fileName)));
            }
        }

        /// <summary>
        /// Forwards every member to the inner file system's FileInfoBase and keeps no path or state
        /// of its own. Objects it returns, such as those from CopyTo, Replace or Directory, come
        /// back exactly as the inner file system made them and are not wrapped.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [ExcludeFromCodeCoverage]
        private class WrappedFileInfo : FileInfoBase
        {
            private readonly MappedFileSystem LocalFileSystem;
            /// <summary>
            /// Target of all forwarding. It is never checked for null, so a null here fails on the
            /// first member call.
            /// </summary>
            private readonly FileInfoBase _extendedFileInfo;

            public WrappedFileInfo(MappedFileSystem localFileSystem, FileInfoBase extendedFileInfo)
            {
                LocalFileSystem = localFileSystem;
                _extendedFileInfo = extendedFileInfo;
            }

            public override void Delete()
            {
                _extendedFileInfo.Delete();
            }

            public override void Refresh()
            {
                _extendedFileInfo.Refresh();
            }

            /// <summary>
            /// Setters write straight through, so attribute and timestamp changes land on the inner
            /// object immediately.
            /// </summary>
            public override FileAttributes Attributes { get => _extendedFileInfo.Attributes; set => _extendedFileInfo.Attributes = value; }

            public override System.DateTime CreationTime { get => _extendedFileInfo.CreationTime; set => _extendedFileInfo.CreationTime = value; }

            public override System.DateTime CreationTimeUtc { get => _extendedFileInfo.CreationTimeUtc; set => _extendedFileInfo.CreationTimeUtc = value; }

            public override bool Exists { get => _extendedFileInfo.Exists; }

            public override string Extension { get => _extendedFileInfo.Extension; }

            public override string FullName { get => _extendedFileInfo.FullName; }

            public override System.DateTime LastAccessTime { get => _extendedFileInfo.LastAccessTime; set => _extendedFileInfo.LastAccessTime = value; }

            public override System.DateTime LastAccessTimeUtc { get => _extendedFileInfo.LastAccessTimeUtc; set => _extendedFileInfo.LastAccessTimeUtc = value; }

            public override System.DateTime LastWriteTime { get => _extendedFileInfo.LastWriteTime; set => _extendedFileInfo.LastWriteTime = value; }

            public override System.DateTime LastWriteTimeUtc { get => _extendedFileInfo.LastWriteTimeUtc; set => _extendedFileInfo.LastWriteTimeUtc = value; }

            public override string Name { get => _extendedFileInfo.Name; }

            public override StreamWriter AppendText()
            {
                return _extendedFileInfo.AppendText();
            }

            public override FileInfoBase CopyTo(string destFileName)
            {
                return _extendedFileInfo.CopyTo(destFileName);
            }

            public override FileInfoBase CopyTo(string destFileName, bool overwrite)
            {
                return _extendedFileInfo.CopyTo(destFileName, overwrite);
            }

            public override System.IO.Stream Create()
            {
                return _extendedFileInfo.Create();
            }

            public override StreamWriter CreateText()
            {
                return _extendedFileInfo.CreateText();
            }

            public override void Decrypt()
            {
                _extendedFileInfo.Decrypt();
            }

            public override void Encrypt()
            {
                _extendedFileInfo.Encrypt();
            }

            public override FileSecurity GetAccessControl()
            {
                return _extendedFileInfo.GetAccessControl();
            }

            public override FileSecurity GetAccessControl(AccessControlSections includeSections)
            {
                return _extendedFileInfo.GetAccessControl(includeSections);
            }

            /// <summary>
            /// After a move, FullName and Name reflect whatever the inner object reports, because
            /// this wrapper stores no path of its own.
            /// </summary>
            public override void MoveTo(string destFileName)
            {
                _extendedFileInfo.MoveTo(destFileName);
            }

            public override System.IO.Stream Open(FileMode mode)
            {
                return _extendedFileInfo.Open(mode);
            }

            public override System.IO.Stream Open(FileMode mode, FileAccess access)
            {
                return _extendedFileInfo.Open(mode, access);
            }

            public override System.IO.Stream Open(FileMode mode, FileAccess access, FileShare share)
            {
                return _extendedFileInfo.Open(mode, access, share);
            }

            public override System.IO.Stream OpenRead()
            {
                return _extendedFileInfo.OpenRead();
            }

            public override StreamReader OpenText()
            {
                return _extendedFileInfo.OpenText();
            }

            public override System.IO.Stream OpenWrite()
            {
                return _extendedFileInfo.OpenWrite();
            }

            public override FileInfoBase Replace(string destinationFileName, string destinationBackupFileName)
            {
                return _extendedFileInfo.Replace(destinationFileName, destinationBackupFileName);
            }

            public override FileInfoBase Replace(string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors)
            {
                return _extendedFileInfo.Replace(destinationFileName, destinationBackupFileName, ignoreMetadataErrors);
            }

            public override void SetAccessControl(FileSecurity fileSecurity)
            {
                _extendedFileInfo.SetAccessControl(fileSecurity);
            }

            public override DirectoryInfoBase Directory { get => _extendedFileInfo.Directory; }

            public override string DirectoryName { get => _extendedFileInfo.DirectoryName; }

            public override bool IsReadOnly { get => _extendedFileInfo.IsReadOnly; set => _extendedFileInfo.IsReadOnly = value; }

            public override long Length { get => _extendedFileInfo.Length; }

        }

        /// <summary>
        /// Directory counterpart of WrappedFileInfo: members forward to underlyingFs, and listings
        /// such as GetFiles, GetDirectories and GetFileSystemInfos return the inner objects
        /// unwrapped. It adds its own identity rules and a set of null-preserving wrapping helpers.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        [ExcludeFromCodeCoverage]
        private class WrappedDirectoryInfo : DirectoryInfoBase
        {
            private readonly MappedFileSystem LocalFileSystem;
            /// <summary>
            /// Besides being the target of forwarding, this reference defines identity, because
            /// both Equals and GetHashCode use it.
            /// </summary>
            private readonly DirectoryInfoBase underlyingFs;

            public WrappedDirectoryInfo(MappedFileSystem localFileSystem, DirectoryInfoBase underlyingFs)
            {
                LocalFileSystem = localFileSystem;
                this.underlyingFs = underlyingFs;
            }

            public override void Delete()
            {
                this.underlyingFs.Delete();
            }

            public override void Refresh()
            {
                this.underlyingFs.Refresh();
            }

            public override FileAttributes Attributes { get => this.underlyingFs.Attributes; set => this.underlyingFs.Attributes = value; }

            public override DateTime CreationTime { get => this.underlyingFs.CreationTime; set => this.underlyingFs.CreationTime = value; }

            public override DateTime CreationTimeUtc { get => this.underlyingFs.CreationTimeUtc; set => this.underlyingFs.CreationTimeUtc = value; }

            public override bool Exists { get => this.underlyingFs.Exists; }

            public override string Extension { get => this.underlyingFs.Extension; }

            public override string FullName { get => this.underlyingFs.FullName; }

            public override DateTime LastAccessTime { get => this.underlyingFs.LastAccessTime; set => this.underlyingFs.LastAccessTime = value; }

            public override DateTime LastAccessTimeUtc { get => this.underlyingFs.LastAccessTimeUtc; set => this.underlyingFs.LastAccessTimeUtc = value; }

            public override DateTime LastWriteTime { get => this.underlyingFs.LastWriteTime; set => this.underlyingFs.LastWriteTime = value; }

            public override DateTime LastWriteTimeUtc { get => this.underlyingFs.LastWriteTimeUtc; set => this.underlyingFs.LastWriteTimeUtc = value; }

            public override string Name { get => this.underlyingFs.Name; }

            public override void Create()
            {
                this.underlyingFs.Create();
            }

            public override void Create(DirectorySecurity directorySecurity)
            {
                this.underlyingFs.Create(directorySecurity);
            }

            public override DirectoryInfoBase CreateSubdirectory(string path)
            {
                return this.underlyingFs.CreateSubdirectory(path);
            }

            public override DirectoryInfoBase CreateSubdirectory(string path, DirectorySecurity directorySecurity)
            {
                return this.underlyingFs.CreateSubdirectory(path, directorySecurity);
            }

            public override void Delete(bool recursive)
            {
                this.underlyingFs.Delete(recursive);
            }

            public override DirectorySecurity GetAccessControl()
            {
                return this.underlyingFs.GetAccessControl();
            }

            public override DirectorySecurity GetAccessControl(AccessControlSections includeSections)
            {
                return this.underlyingFs.GetAccessControl(includeSections);
            }

            public override DirectoryInfoBase[] GetDirectories()
            {
                return this.underlyingFs.GetDirectories();
            }

            public override DirectoryInfoBase[] GetDirectories(string searchPattern)
            {
                return this.underlyingFs.GetDirectories(searchPattern);
            }

            public override DirectoryInfoBase[] GetDirectories(string searchPattern, SearchOption searchOption)
            {
                return this.underlyingFs.GetDirectories(searchPattern, searchOption);
            }

            public override FileInfoBase[] GetFiles()
            {
                return this.underlyingFs.GetFiles();
            }

            public override FileInfoBase[] GetFiles(string searchPattern)
            {
                return this.underlyingFs.GetFiles(searchPattern);
            }

            public override FileInfoBase[] GetFiles(string searchPattern, SearchOption searchOption)
            {
                return this.underlyingFs.GetFiles(searchPattern, searchOption);
            }

            public override FileSystemInfoBase[] GetFileSystemInfos()
            {
                return this.underlyingFs.GetFileSystemInfos();
            }

            public override FileSystemInfoBase[] GetFileSystemInfos(string searchPattern)
            {
                return this.underlyingFs.GetFileSystemInfos(searchPattern);
            }

            public override void MoveTo(string destDirName)
            {
                this.underlyingFs.MoveTo(destDirName);
            }

            public override void SetAccessControl(DirectorySecurity directorySecurity)
            {
                this.underlyingFs.SetAccessControl(directorySecurity);
            }

            public override DirectoryInfoBase Parent { get => this.underlyingFs.Parent; }

            public override DirectoryInfoBase Root { get => this.underlyingFs.Root; }

            /// <summary>
            /// Uses reference identity, not path comparison, so two wrappers over separate inner
            /// objects for the same folder are unequal.
            /// </summary>
            private bool IsSameDirectory(WrappedDirectoryInfo other)
            {
                return ReferenceEquals(other.underlyingFs, this.underlyingFs);
            }

            /// <summary>
            /// Anything that is not a WrappedDirectoryInfo is unequal, including null and an
            /// unwrapped DirectoryInfoBase for the same folder.
            /// </summary>
            public override bool Equals(object obj)
            {
                var d = obj as WrappedDirectoryInfo;

                if (d == null)
                {
                    return false;
                }

                return IsSameDirectory(d);
            }

            /// <summary>
            /// Agrees with Equals: equal wrappers share one underlying object and therefore return
            /// its single hash code.
            /// </summary>
            public override int GetHashCode()
            {
                return this.underlyingFs.GetHashCode();
            }

            /// <summary>
            /// Wraps a mixed listing entry by entry, keeping the order. FileInfoBase items become
            /// WrappedFileInfo, and everything else is cast to DirectoryInfoBase. A null entry
            /// comes through as null, while an entry of any other type throws InvalidCastException
            /// at the cast. A null sequence makes Select throw ArgumentNullException.
            /// </summary>
            private FileSystemInfoBase[] WrapFileSystemInfos(System.Collections.Generic.IEnumerable<System.IO.Abstractions.FileSystemInfoBase> underlyingFsEntries)
            {
                return
                    underlyingFsEntries.Select(x =>
                    {
                        var asFile = x as FileInfoBase;
                        return asFile != null
                            ? (FileSystemInfoBase)WrapFile(asFile)
                            : WrapDirectory((DirectoryInfoBase)x);
                    })
                        .ToArray();
            }

            /// <summary>
            /// Null in gives null out, so callers can wrap a result that may be null without
            /// checking it first.
            /// </summary>
            private WrappedDirectoryInfo WrapDirectory(DirectoryInfoBase directoryInfo)
            {
                return directoryInfo != null
                    ? new WrappedDirectoryInfo(LocalFileSystem, directoryInfo)
                    : null;
            }

            /// <summary>
            /// Same null-preserving wrap as WrapDirectory, with the parameter type written by its
            /// qualified name.
            /// </summary>
            private WrappedDirectoryInfo WrapDirectoryBase(System.IO.Abstractions.DirectoryInfoBase directoryInfo)
            {
                return directoryInfo != null
                    ? new WrappedDirectoryInfo(LocalFileSystem, directoryInfo)
                    : null;
            }

            /// <summary>
            /// Identical in behaviour to WrapDirectoryBase: a non-null input gives a new wrapper
            /// sharing this instance's owner, and null gives null.
            /// </summary>
            private WrappedDirectoryInfo WrapDirectoryInfo(System.IO.Abstractions.DirectoryInfoBase directoryInfo)
            {
                return directoryInfo != null
                    ? new WrappedDirectoryInfo(LocalFileSystem, directoryInfo)
                    : null;
            }

            /// <summary>
            /// File counterpart of WrapDirectory. The wrapper gets the same owner as this
            /// directory, and null passes through as null.
            /// </summary>
            private WrappedFileInfo WrapFile(FileInfoBase fileInfo)
            {
                return fileInfo != null
                    ? new WrappedFileInfo(LocalFileSystem, fileInfo)
                    : null;
            }

            /// <summary>
            /// Same null-preserving file wrap as WrapFile, with the parameter type written by its
            /// qualified name.
            /// </summary>
            private WrappedFileInfo WrapFileBase(System.IO.Abstractions.FileInfoBase fileInfo)
            {
                return fileInfo != null
                    ? new WrappedFileInfo(LocalFileSystem, fileInfo)
                    : null;
            }

            /// <summary>
            /// Identical in behaviour to WrapFileBase.
            /// </summary>
            private WrappedFileInfo WrapFileInfo(System.IO.Abstractions.FileInfoBase fileInfo)
            {
                return fileInfo != null
                    ? new WrappedFileInfo(LocalFileSystem, fileInfo)
                    : null;
            }

            /// <summary>
            /// Checks for a directory before a file and wraps whichever applies, keeping the owner
            /// reference. Any other subtype throws NotSupportedException naming its runtime type. A
            /// null argument fails both checks and then throws NullReferenceException from
            /// x.GetType() while the message is being built.
            /// </summary>
            private FileSystemInfoBase WrapFileSystemInfo(FileSystemInfoBase x)
            {
                var wrappedDirectory = x as DirectoryInfoBase;
                if (wrappedDirectory != null)
                {
                    var directory = new WrappedDirectoryInfo(LocalFileSystem, wrappedDirectory);
                    return directory;
                }

                var wrappedFile = x as FileInfoBase;
                if (wrappedFile != null)
                {
                    var file = new WrappedFileInfo(LocalFileSystem, wrappedFile);
                    return file;
                }

                throw new NotSupportedException("underlying FileSystemInfo is neither file or directory but " + x.GetType());
            }
        }

        /// <summary>
        /// Every member forwards to the static System.IO.Path, so results follow the platform the
        /// code runs on rather than the inner file system or the mapped root.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal class WrappedPath : PathBase
        {
            private readonly MappedFileSystem LocalFileSystem;

            public WrappedPath(MappedFileSystem localFileSystem)
            {
                LocalFileSystem = localFileSystem;
            }

            public override string ChangeExtension(string path, string extension)
            {
                return System.IO.Path.ChangeExtension(path, extension);
            }

            public override string Combine(string path1, string path2)
            {
                return System.IO.Path.Combine(path1, path2);
            }

            public override string GetDirectoryName(string path)
            {
                return System.IO.Path.GetDirectoryName(path);
            }

            public override string GetExtension(string path)
            {
                return System.IO.Path.GetExtension(path);
            }

            public override string GetFileName(string path)
            {
                return System.IO.Path.GetFileName(path);
            }

            public override string GetFileNameWithoutExtension(string path)
            {
                return System.IO.Path.GetFileNameWithoutExtension(path);
            }

            /// <summary>
            /// Resolves relative paths against the process's current directory, not against the
            /// mapped root.
            /// </summary>
            public override string GetFullPath(string path)
            {
                return System.IO.Path.GetFullPath(path);
            }

            public override char[] GetInvalidFileNameChars()
            {
                return System.IO.Path.GetInvalidFileNameChars();
            }

            public override char[] GetInvalidPathChars()
            {
                return System.IO.Path.GetInvalidPathChars();
            }

            public override string GetPathRoot(string path)
            {
                return System.IO.Path.GetPathRoot(path);
            }

            public override string GetRandomFileName()
            {
                return System.IO.Path.GetRandomFileName();
            }

            /// <summary>
            /// System.IO.Path.GetTempFileName also creates a zero-byte file on disk, whereas
            /// GetRandomFileName only returns a name.
            /// </summary>
            public override string GetTempFileName()
            {
                return System.IO.Path.GetTempFileName();
            }

            public override string GetTempPath()
            {
                return System.IO.Path.GetTempPath();
            }

            public override bool HasExtension(string path)
            {
                return System.IO.Path.HasExtension(path);
            }

            public override bool IsPathRooted(string path)
            {
                return System.IO.Path.IsPathRooted(path);
            }

            public override char AltDirectorySeparatorChar { get => System.IO.Path.AltDirectorySeparatorChar; }

            public override char DirectorySeparatorChar { get => System.IO.Path.DirectorySeparatorChar; }

            /// <summary>
            /// Provided for PathBase's obsolete member. It reports the same characters as
            /// GetInvalidPathChars.
            /// </summary>
            [Obsolete("Please use GetInvalidPathChars or GetInvalidFileNameChars instead.")]
            public override char[] InvalidPathChars { get => System.IO.Path.GetInvalidPathChars(); }

            public override char PathSeparator { get => System.IO.Path.PathSeparator; }

            public override char VolumeSeparatorChar { get => System.IO.Path.VolumeSeparatorChar; }

            /// <summary>
            /// Goes through the virtual Combine, so a subclass that overrides Combine also changes
            /// the result of ComposePath.
            /// </summary>
            public string ComposePath(string path1, string path2)
            {
                return Combine(path1, path2);
            }
        }
    }
}

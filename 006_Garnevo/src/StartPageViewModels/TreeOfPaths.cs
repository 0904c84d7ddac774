using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Garnevo.Publisher2.AppSettings;

namespace Garnevo.Publisher2.Repository
{
    /// <summary>
    /// A folder of the start page's recent projects tree: the folder that holds recent projects,
    /// with those projects under it.
    /// </summary>
    internal class TreeOfPathsFolder : ITreeOfPathsNode
    {
        public TreeOfPathsFolder(string path)
        {
            Folder = new FolderStoragePath(path);
            Files = new List<TreeOfPathsFile>();
        }

        /// <summary>
        /// Null: a folder node.
        /// </summary>
        public FileStoragePath File
        {
            get { return null; }
        }

        public FolderStoragePath Folder { get; }

        public List<TreeOfPathsFile> Files { get; private set; }

        public string Name
        {
            get { return Folder.BaseFullPath; }
        }

        public bool IsPinned { get; private set; }

        /// <summary>
        /// Takes every project of the folder off the recent projects.
        /// </summary>
        public void RemoveFromRecents(UserPreferences.HistoryPreferences history)
        {
            foreach (var file in Files)
                file.RemoveFromRecents(history);
        }

        /// <summary>
        /// The recent projects (newest first) under the folders that hold them, in the order of
        /// their newest project. A node is pinned when its pin key (a folder's path, a project's
        /// path with the project file extension, as StartPageViewModel pins them) is among the
        /// pinned keys, without regard to case; pinned folders and projects come first.
        /// </summary>
        public static List<TreeOfPathsFolder> FromPaths(IEnumerable<string> recentPaths, IEnumerable<string> pinnedKeys)
        {
            var pinned = new HashSet<string>(pinnedKeys, StringComparer.OrdinalIgnoreCase);
            var folders = new List<TreeOfPathsFolder>();
            foreach (var path in recentPaths)
            {
                var folderPath = Path.GetFullPath(Path.GetDirectoryName(path));
                var folder = folders.FirstOrDefault(f => f.Folder.BaseFullPath == folderPath);
                if (folder == null)
                {
                    folder = new TreeOfPathsFolder(folderPath);
                    folder.IsPinned = pinned.Contains(folder.Folder.Path.FullName);
                    folders.Add(folder);
                }
                var file = new TreeOfPathsFile(path, folder.Folder);
                file.IsPinned = pinned.Contains(file.File.FullPath_ButChangeExtensionToMastF);
                folder.Files.Add(file);
            }
            foreach (var folder in folders)
                folder.Files = folder.Files.OrderByDescending(f => f.IsPinned).ToList();
            return folders.OrderByDescending(f => f.IsPinned).ToList();
        }
    }

    /// <summary>
    /// A recent project of the start page's tree.
    /// </summary>
    internal class TreeOfPathsFile : ITreeOfPathsNode
    {
        public TreeOfPathsFile(string path, FolderStoragePath folder)
        {
            File = new FileStoragePath(path);
            Folder = folder;
            OpenRecentArgs = new OpenRecentArgs(path);
        }

        public FileStoragePath File { get; }

        /// <summary>
        /// The folder that holds the project.
        /// </summary>
        public FolderStoragePath Folder { get; }

        /// <summary>
        /// The parameter with which the project opens (PublisherAppCommands.OpenRecent).
        /// </summary>
        public OpenRecentArgs OpenRecentArgs { get; }

        public string Name
        {
            get { return Path.GetFileName(File.FullPath); }
        }

        public bool IsPinned { get; set; }

        /// <summary>
        /// Takes the project off the recent projects.
        /// </summary>
        public void RemoveFromRecents(UserPreferences.HistoryPreferences history)
        {
            history.RemoveRecentProject(File.FullPath);
        }
    }
}

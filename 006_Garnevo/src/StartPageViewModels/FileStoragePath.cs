using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Ionic.Zip;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.UITools.MessageBoxes;

namespace Garnevo.Publisher2.Repository
{
    /// <summary>
    /// A project file on disk, as the open dialog, the recent list and the projects tree name it.
    /// </summary>
    internal class FileStoragePath
    {
        public FileStoragePath(string absPath)
        {
            FullPath = absPath;
        }

        public string FullPath { get; }

        /// <summary>
        /// The path of the project's master file: the same path with the project file extension.
        /// </summary>
        public string FullPath_ButChangeExtensionToMastF
        {
            get { return Path.ChangeExtension(FullPath, PublicationProject.FileExtension); }
        }

        /// <summary>
        /// A project archive is first stored: unpacked into a folder of its name beside it. The
        /// project (the archive's project file, else the file itself) then heads the recent
        /// projects and opens in a project window. A store that fails is told to the user with
        /// storeFailedMessage.
        /// </summary>
        public void OpenOrStoreBasedOnType(ICommand command, ExecutedRoutedEventArgs args, string storeFailedMessage)
        {
            var project = FullPath;
            if (string.Equals(Path.GetExtension(FullPath), Projects.ProjectBase.ProjectBase.ArchiveFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    project = Store();
                }
                catch (Exception e)
                {
                    MessageBoxFactory.ErrorMessage(storeFailedMessage + Environment.NewLine + e.Message).Show();
                    return;
                }
            }
            UserPreferences.Current.History.AddRecentProject(project);
            UserPreferences.Current.Save();

            // The project opens in a project window of the shell the command came from.
            var shell = Garnevo.Publisher2.Publishing.BusinessLogic.BusinessLogicUtils.GetWinFromCommandArgs(args)?.DataContext as Desktop.Shell.ShellWindow;
            if (shell != null)
                shell.OpenProject(project);
        }

        internal string Store()
        {
            var folder = Path.Combine(Path.GetDirectoryName(FullPath), Path.GetFileNameWithoutExtension(FullPath));
            using (var zip = ZipFile.Read(FullPath))
                zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
            return Directory.GetFiles(folder, "*" + PublicationProject.FileExtension, SearchOption.AllDirectories).FirstOrDefault()
                ?? throw new FileNotFoundException("The archive holds no project file.", FullPath);
        }
    }

    /// <summary>
    /// A folder of the projects tree.
    /// </summary>
    internal class FolderStoragePath
    {
        public FolderStoragePath(string path)
        {
            Path = new DirectoryInfo(path);
        }

        public DirectoryInfo Path { get; }

        public string BaseFullPath
        {
            get { return Path.FullName; }
        }
    }

    /// <summary>
    /// A node of the start page's projects tree: a project file (File) or a folder (File null).
    /// Folder is a folder node's folder, or the folder that holds the file.
    /// </summary>
    internal interface ITreeOfPathsNode
    {
        FileStoragePath File { get; }

        FolderStoragePath Folder { get; }

        /// <summary>
        /// Takes the node's project, or each project of a folder node, off the recent projects.
        /// </summary>
        void RemoveFromRecents(UserPreferences.HistoryPreferences history);
    }

    /// <summary>
    /// The parameter of the open-recent command.
    /// </summary>
    internal class OpenRecentArgs
    {
        public OpenRecentArgs(string absPath)
        {
            AbsPath = absPath;
        }

        public string AbsPath { get; }
    }
}

namespace Garnevo.Publisher2.Shared.Helpers
{
    internal static class PathStrings
    {
        /// <summary>
        /// The path without its last extension: "C:\a\b.c.d" gives "C:\a\b.c"; a path without an
        /// extension is returned whole.
        /// </summary>
        public static string GetPathBeforeLastDotIncludingDirAndBase(this string path)
        {
            var extension = System.IO.Path.GetExtension(path);
            return path.Substring(0, path.Length - extension.Length);
        }
    }
}

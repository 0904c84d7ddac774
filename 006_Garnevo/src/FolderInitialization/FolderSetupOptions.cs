using System;

namespace FolderInitialization
{
    /// <summary>
    /// The steps of a folder setup (FolderCreator): creating the folders, clearing the folders to
    /// clear and generating the files.
    /// </summary>
    [Flags]
    internal enum FolderSetupOptions
    {
        None = 0,
        CreateFolders = 1,
        ClearFolders = 2,
        GenerateFiles = 4
    }
}

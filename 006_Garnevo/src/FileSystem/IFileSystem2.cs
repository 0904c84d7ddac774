/*
 * Contract for file and directory operations that also covers connecting and disconnecting with
 * FtpPublicationSettings, reading log entries and cancelling. The path-based calls each return a
 * FileEnumerationResult and take an optional PermissionFlags argument that defaults to
 * PermissionFlags.Default, so callers can omit it. Directory copies also take a FileComparer2 and
 * a callback that receives FileProgressArgs.
 */
using LogModels;
namespace FileSystem
{
  using System;
  using System.Collections.Generic;
  using FileEnumeration;
  using FtpPublishing;
  using Permissions;
  using Sync.Comparison;
  using Sync.Progress;

  internal interface IFileSystem2
  {
    #region Methods

    /// <summary>
    /// GetPermissions and GetFlags return raw uint values, not PermissionFlags.
    /// </summary>
    uint GetPermissions();
    uint GetFlags();
    bool Exists();
    FileEnumerationResult ListEntries();
    FileEnumerationResult OpenFile(string path, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult DeleteFile(string path, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult CreateDirectory(string path, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult DeleteDirectory(string path, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult ReadFile(string path, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult CopyFile(string source, string destination, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult MoveFile(string source, string destination, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult WriteFile(string path, PermissionFlags flags = PermissionFlags.Default);
    /// <summary>
    /// The progress callback here is optional and defaults to null, while CopyDirectoryWithProgress
    /// requires its reporter argument; that argument comes before the optional flags, so it must be
    /// given whenever flags are passed by position.
    /// </summary>
    FileEnumerationResult CopyDirectory(string source, string destination, FileComparer2 comparer,
      Action<FileProgressArgs> handler = null, PermissionFlags flags = PermissionFlags.Default);
    FileEnumerationResult CopyDirectoryWithProgress(string source, string destination, FileComparer2 comparer,
      Action<FileProgressArgs> reporter, PermissionFlags flags = PermissionFlags.Default);
    /// <summary>
    /// The optional last parameter is named modifiers, not flags as on the other calls, so a caller
    /// naming the argument must use modifiers here.
    /// </summary>
    FileEnumerationResult Rename(string oldName, string newName, PermissionFlags modifiers = PermissionFlags.Default);
    FileEnumerationResult Connect(FtpPublicationSettings settings);
    FileEnumerationResult Disconnect(FtpPublicationSettings settings);
    List<LogEntry2> GetEntries();
    void Cancel();

    #endregion

    // The publication the FTP settings work on (FtpDeployment.FtpSettingsViewModel.Refresh).
    Collections5.IEditorSession SelectedPublication { get; }
  }
}

/*
 * Extends the IFileSystem of System.IO.Abstractions with URI addressing. It maps URIs to file and
 * directory info and back, and states its scheme, case sensitivity and locality. It also gives
 * free and total sizes in bytes, either of which may be null.
 */
using System;
using System.IO.Abstractions;
using JetBrains.Annotations;

namespace FileSystemAbstraction
{
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public interface IUriFileSystem : IFileSystem
    {
        string UriScheme { get; }

        bool CaseSensitive { get; }

        FileInfoBase GetFileInfo([NotNull] Uri uri);

        DirectoryInfoBase GetDirectoryInfo([NotNull] Uri uri);

        Uri GetUri([NotNull] FileInfoBase file);

        Uri GetUri([NotNull] DirectoryInfoBase directory);

        bool IsLocal { get; }

        long? TotalFreeSpaceBytes { get; }

        long? TotalSizeBytes { get; }
    }
}

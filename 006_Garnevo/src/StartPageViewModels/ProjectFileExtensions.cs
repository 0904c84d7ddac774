using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Garnevo.Publisher2.Projects
{
    /// <summary>
    /// A book project file (the installer registers this extension as "Book Project").
    /// </summary>
    internal static class PublicationProject
    {
        public const string FileExtension = ".p2bp";
    }

    /// <summary>
    /// A file that holds a publication or a project.
    /// </summary>
    internal static class PublicationOrProject
    {
        public const string BothFileExtension = ".p2bpp";
    }

    /// <summary>
    /// The check of files dropped on the start page (StartPageViewModel.ValidateDragData).
    /// </summary>
    internal static class DroppedProjectFiles
    {
        public static bool AreAllAllowed(string[] files)
        {
            // Note that you can have more than one file.
            var allowedExtensions = new List<string> { PublicationProject.FileExtension, ProjectBase.ProjectBase.ArchiveFileExtension, PublicationOrProject.BothFileExtension };
            // Every dropped file must have an allowed extension, and one bad file rejects the
            // whole drop. An empty array passes, because All on an empty sequence is true.
            // Path.GetExtension keeps the leading dot; letter case does not count, as file names
            // on Windows and OpenOrStoreBasedOnType ignore it.
            return files.All(item =>
            {
                var extension = Path.GetExtension(item);
                return allowedExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase);
            });
        }
    }
}

namespace Garnevo.Publisher2.Projects.ProjectBase
{
    /// <summary>
    /// A project packed into one zip archive, as it is sent by e-mail.
    /// </summary>
    internal static class ProjectBase
    {
        public const string ArchiveFileExtension = ".p2bpa";
    }
}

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

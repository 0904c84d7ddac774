using Garnevo.Publisher2.Projects.ProjectBase.Publishing;
using ProjectModels;

namespace ExecutablePublishing
{
    /// <summary>
    /// Settings of a publication written as a self-extracting Windows executable.
    /// </summary>
    internal class ExePublicationInfo : ExportItem
    {
        public override PublicationType Type => PublicationType.ToExe;

        /// <summary>
        /// The package's file name, without its extension.
        /// </summary>
        public string ExeFileName { get; set; }

        /// <summary>
        /// Whether the self-extracting executable is written.
        /// </summary>
        public bool MakeSfx { get; set; }

        /// <summary>
        /// Whether a zip archive is written besides.
        /// </summary>
        public bool PackToZip { get; set; }
    }
}

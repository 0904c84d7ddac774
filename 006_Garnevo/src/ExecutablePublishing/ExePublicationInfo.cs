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
    }
}

using Publishing.Html;

namespace ProjectInfoModels
{
    /// <summary>
    /// What a project holds about its publications; publication settings are made from it
    /// (HtmlPublicationInfo.Load, MacPublication.Create, FtpPublicationSettings.Create).
    /// </summary>
    internal class ProjectInfo2
    {
        public HtmlPublicationInfo HtmlPublicationInfo { get; set; }
    }
}

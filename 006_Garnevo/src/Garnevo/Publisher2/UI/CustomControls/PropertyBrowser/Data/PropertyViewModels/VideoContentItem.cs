namespace Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Data.PropertyViewModels
{
    /// <summary>
    /// The video a video item of a page shows: its name, where it is, its screenshot and its kind.
    /// </summary>
    internal class VideoContentItem
    {
        public string VideoName { get; set; }
        public string Url { get; set; }
        public string Screenshot { get; set; }
        public VideoType Type { get; set; }
    }
}

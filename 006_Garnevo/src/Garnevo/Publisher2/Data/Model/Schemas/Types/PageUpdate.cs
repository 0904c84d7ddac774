namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// The folders of a project that a book and its pages write their files to, and the page
    /// sounds to add to new pages. Empty is used for stub pages, which have no files.
    /// </summary>
    internal class PageUpdate
    {
        public static readonly PageUpdate Empty = new PageUpdate();

        public string BaseDirectory { get; set; }
        public string PublicationDirectory { get; set; }
        public string DataDirectory { get; set; }
        public string SearchDataDirectory { get; set; }
        public string ScriptsDirectory { get; set; }
        public string ResourcesDirectory { get; set; }

        public string ImagesFolder { get; set; }
        public string VectorFolder { get; set; }
        public string PagesFolder { get; set; }
        public string DataFolder { get; set; }
        public string TextFolder { get; set; }
        public string LabelsFolder { get; set; }
        public string MasksFolder { get; set; }
        public string AuxiliaryFolder { get; set; }

        public string SoundArrayPath { get; set; }
        public double SoundVolume { get; set; }
        public bool IncludeSounds { get; set; }

        public bool HasSoundArray
        {
            get { return !string.IsNullOrEmpty(SoundArrayPath); }
        }
    }
}

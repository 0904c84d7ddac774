namespace App.Books2
{
    /// <summary>
    /// A publication as the account's library lists it.
    /// </summary>
    public class BookDetails
    {
        // The publication's id on the portal (PublicationRepository.Get finds a publication by it).
        public int TemplateId { get; set; }

        // The publication's address on the portal and the size of its files in bytes.
        public string Url { get; set; }

        public long Size { get; set; }

        // The publication's XML file, kept beside it by the publication repository.
        public string XmlFilePath { get; set; }

        // Whether the publication is selected in the publication list (PublicationItemViewModel.IsSelected);
        // the start page's restore reads and clears it (ShellViewModel.GetOriginalSelectedPublication).
        public bool Selected { get; set; }

        // CoverVM: the publication's name, and its publishing state (a confirmed publication's
        // cover may not change).
        private readonly BookState state = new BookState();

        public string Name { get; set; }

        public string GetName()
        {
            return Name;
        }

        public BookState GetStateSs()
        {
            return state;
        }
    }
}

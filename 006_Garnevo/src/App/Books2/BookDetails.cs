namespace App.Books2
{
    /// <summary>
    /// A publication as the account's library lists it.
    /// </summary>
    public class BookDetails
    {
        public int TemplateId { get; set; }

        // The publication's XML file, kept beside it by the publication repository.
        public string XmlFilePath { get; set; }
    }
}

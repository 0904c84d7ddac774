namespace App.Books2
{
    /// <summary>
    /// A publication as the account's library lists it.
    /// </summary>
    public class BookDetails
    {
        public int TemplateId { get; set; }
    }
}

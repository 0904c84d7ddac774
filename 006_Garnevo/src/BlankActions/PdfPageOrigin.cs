namespace BlankActions
{
    /// <summary>
    /// A page of a PDF file: the file's name and the page's number in it.
    /// </summary>
    internal class PdfPageOrigin
    {
        public string FileName { get; set; }

        public int PageNumber { get; set; }
    }
}

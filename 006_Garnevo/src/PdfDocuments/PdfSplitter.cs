namespace PdfDocuments
{
    /// <summary>
    /// Splits a PDF document being imported into its pages.
    /// </summary>
    internal class PdfSplitter
    {
    }
}

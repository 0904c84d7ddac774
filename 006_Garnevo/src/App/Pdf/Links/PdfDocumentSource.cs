namespace PdfDocumentLoading
{
    /// <summary>
    /// The PDF document whose links a PdfLinkProcessor reads.
    /// </summary>
    class PdfDocumentSource
    {
    }
}

namespace PdfProblems
{
    /// <summary>
    /// The problems found in a PDF document being imported (PdfImportViewModel.CurrentPdfProblems).
    /// </summary>
    internal class PdfProblemList
    {
    }
}

/*
 * Book import operation that keeps the PdfConverter it is given and a conversion ProgressStep made
 * with 1d; PdfImportOptions is a nested ImportHelperOne subclass with only a constructor.
 */
using ___codefort;
internal partial class PdfImportHost : BookImportOperation
{
    public PdfImportHost(AppState hostProject, PdfConverter converter, ImportInfo pdfImportInfo)
        : base(hostProject, pdfImportInfo)
    {
        conversionStep = new ProgressStep(1d);
        this.converter = converter;
    }

    protected class PdfImportOptions : PageImportOperation.ImportHelperOne
    {
        public PdfImportOptions()
        {
        }
    }
    private ProgressStep conversionStep;
    private PdfConverter converter;
}

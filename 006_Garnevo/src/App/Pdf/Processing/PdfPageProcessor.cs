/*
 * Base class for per-page PDF processors with shared page state and a ProcessPage hook.
 */
namespace App.Pdf.Processing
{
    abstract class PdfPageProcessor
    {
        protected TallComponents.PDF.Page page;
        protected PdfFontModel.PdfPageTransform documentContext;

        protected virtual void ProcessPage() { }
    }
}

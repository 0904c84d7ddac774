namespace PdfFontModel
{
    /// <summary>
    /// The page a PDF page processor works on (PdfPageProcessor.documentContext).
    /// </summary>
    class PdfPageTransform
    {
        public PdfPageTransform(int number)
        {
            this.Number = number;
        }

        public int Number { get; private set; }
    }
}

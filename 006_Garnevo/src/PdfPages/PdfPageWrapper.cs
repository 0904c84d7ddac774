/*
 * Wraps one PDF page and hands out copies of it with top-level image shapes removed. The source
 * page comes either from the caller or from opening the document at a path and indexing its Pages
 * collection. GetPage clones that page, strips the images from the clone and keeps the latest
 * clone in a field.
 */
namespace PdfPages
{
    using System.Linq;
    using TallComponents.PDF.Shapes;

    using TallComponents.PDF;

    public class PdfPageWrapper
    {
        #region Fields

        private readonly Page sourcePdfPage;

        private Page pdfPage;
        #endregion

        #region Constructors and Destructors

        public PdfPageWrapper(Page sourcePdfPage)
        {
            this.sourcePdfPage = sourcePdfPage;
        }

        public PdfPageWrapper(string path, int pageNumber)
        {
            this.sourcePdfPage = new Document(path).Pages[pageNumber];
        }

        #endregion

        #region Public Properties

        public Page GetPage()
        {
            // Each call makes a fresh clone and overwrites pdfPage, so only the most recent copy
            // is held.
            this.pdfPage = (Page)this.sourcePdfPage.Clone(new PageCloneSettings
            {
                // No need, result of the modified page will be saved in the merged pdf
                // no need to do any renaming
                CloneFields = false
            });

            this.RemoveImageShapes(this.pdfPage.Graphics.Shapes);

            return this.pdfPage;
        }

        #endregion

        #region Methods

        private void RemoveImageShapes(ShapeCollection shapes)
        {
            // Copying the shapes into a list first lets them be removed from the collection during
            // the loop without enumerating a collection that is being changed.
            foreach (var shape in shapes.Cast<Shape>().ToList())
            {
                var imageShape = shape as ImageShape;
                if (imageShape != null)
                {
                    shapes.Remove(shape);
                }
            }
        }

        #endregion
    }
}

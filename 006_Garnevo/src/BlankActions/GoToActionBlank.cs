/*
 * Describes a link target as a page of a PDF file, given by file name and page index, both
 * serialized as tree node fields. RemovePages searches the book pages for the page built from that
 * PDF page and produces a GoToAction to its ID.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Utilities.XmlSerialization;

namespace BlankActions
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "GoToActionBlank")]
    [System.Diagnostics.DebuggerDisplay("{_DebuggerDisplayString}")]
    class GoToActionBlank
    {
        NavigationActions.GoToAction _goToAction;
        string _pdfFileName;
        int _pageIndex;

        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "PdfFileName")]
        public string PdfFileName { get { return _pdfFileName; } private set { _pdfFileName = value; } }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PageIndex")]
        public int PageIndex { get { return _pageIndex; } private set { _pageIndex = value; } }

        public GoToActionBlank(string pdfFileName, int pageIndex)
        {
            PdfFileName = pdfFileName;
            PageIndex = pageIndex;
        }

        /// <summary>
        /// A page matches when its PDF file name and page number equal this action's values and it
        /// holds exactly one page; with several matches the last one wins, since the loop keeps
        /// going. Returns false on every path.
        /// </summary>
        public bool RemovePages(IEnumerable<BookPage> bookPages, out NavigationActions.GoToAction goToAction)
        {
            goToAction = null;

            foreach (var page in bookPages)
            {
                if (page.PagePdf != null && page.PagePdf.FileName == PdfFileName && page.PagePdf.PageNumber == PageIndex && page.pages.Count == 1)
                {
                    goToAction = new NavigationActions.GoToAction(page.ID);
                }
            }

            return false;
        }

        /// <summary>
        /// Marked obsolete with error set, so only the serializer can use it and direct calls fail
        /// to compile.
        /// </summary>
        [System.Obsolete("This constructor is for serialization purposes only.", true)]
        public GoToActionBlank()
        { }
    }
}

/*
 * Links to a page through a numbered item held as the destination. For serialization, the
 * destination's ID is written as PageID, and MatchesBook looks up whether the destination is among
 * a set of book pages.
 */
using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Utilities.XmlSerialization;

namespace NavigationActions
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "GoToAction")]
    [System.Diagnostics.DebuggerDisplay("{_DebuggerDisplayString}")]
    class GoToAction
    {
        Numbering.INumberedItem _pageID;
        int _serializedPageId;

        public Numbering.INumberedItem GetDestination() { return _pageID; }

        public void SetDestination(Numbering.INumberedItem value) { _pageID = value; }

        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "PageID")]
        [System.Obsolete("This property is for serialization purposes only.")]
        public int PageId { get { return _pageID.ID; } set { _serializedPageId = value; } }

        public GoToAction(Numbering.INumberedItem pageID)
        {
            SetDestination(pageID);
        }

        /// <summary>
        /// Calls FindBookPageOrDefault on the destination, so a destination must have been set.
        /// </summary>
        public bool MatchesBook(IEnumerable<BookPage> bookPages)
        {
            // True when the destination page is among the given pages.
            return _pageID.FindBookPageOrDefault(bookPages) != null;
        }

        [System.Obsolete("This constructor is for serialization purposes only.", true)]
        public GoToAction()
        { }
    }
}

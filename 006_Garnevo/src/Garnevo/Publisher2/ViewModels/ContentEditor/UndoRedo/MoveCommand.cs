/*
 * Records moving one schema element from one page layout to another as an undoable transaction.
 * The constructor stores both pages and the item's positions in data-origin coordinates. Commit
 * and Revert convert those positions into each page's coordinates, then remove the item from one
 * page, add it to the other, and set its position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Garnevo.Publisher2.BookLayout;
using SchemaElements;
using Transactions2;

namespace Garnevo.Publisher2.ViewModels.ContentEditor.UndoRedo
{
    class MoveCommand : ITransaction
    {
        private readonly BookPageLayoutViewModel m_from;
        private readonly BookPageLayoutViewModel m_to;

        /// <summary>
        /// Positions stay in data-origin form and are converted on each Commit or Revert, so each
        /// conversion uses the page's state at that moment.
        /// </summary>
        private readonly Point m_origPosOData;
        private readonly Point m_origPosNData;

        readonly SchemaElement m_item;

        IEnumerable<BookPageLayoutViewModel> ITransaction.AffectedPages
        {
            // Both pages are listed even when they are the same instance, giving two entries.
            get { return new[] { m_from, m_to }; }
        }

        public MoveCommand(BookPageLayoutViewModel from, BookPageLayoutViewModel to, Point fromData, Point toData, SchemaElement item)
        {
            m_to = to;
            m_from = from;

            m_origPosOData = fromData;
            m_origPosNData = toData;

            m_item = item;
        }

        public IEnumerable<SchemaElement> AffectedItems
        {
            get { yield return m_item; }
        }

        /// <summary>
        /// The item always leaves the source page first and joins the target page; it is
        /// repositioned only when the converted positions differ.
        /// </summary>
        public void Commit()
        {
            // Both positions are converted before the item is removed or added, so neither
            // conversion sees the move.
            var origPos = m_from.convertPointFromDataOrigin(m_origPosOData);
            var newPos = m_to.convertPointFromDataOrigin(m_origPosNData);
            m_from.RemoveItem(m_item);
            m_to.AddItem(m_item);
            if (origPos != newPos) {
                m_item.Position = newPos;
            }
        }

        public void Revert()
        {
            var origPos = m_from.convertPointFromDataOrigin(m_origPosOData);
            var newPos = m_to.convertPointFromDataOrigin(m_origPosNData);

            m_to.RemoveItem(m_item);

            m_from.AddItem(m_item);
            // Unlike Commit, Revert always sets the position, even when both converted points are
            // equal.
            m_item.Position = origPos;
        }
    }
}

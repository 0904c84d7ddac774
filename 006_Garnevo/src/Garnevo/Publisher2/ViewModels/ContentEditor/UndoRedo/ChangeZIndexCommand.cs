/*
 * Moves one item within a page's item list from one position to another, and undoes this with the
 * opposite move.
 */
using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using Garnevo.Utilities;
using SchemaElements;
using Transactions2;

namespace Garnevo.Publisher2.ViewModels.ContentEditor.UndoRedo
{
	class ChangeZIndexCommand: ITransaction
	{
		private readonly int _from;
		private readonly int _to;
		private readonly SchemaElement _item;
		private IEnumerable<BookPageLayoutViewModel> _affectedPages;

		public IEnumerable<BookPageLayoutViewModel> AffectedPages
		{
			get { return _affectedPages; }
			private set { _affectedPages = value; }
		}

		public IEnumerable<SchemaElement> AffectedItems
		{
			get
			{
				yield return _item;
			}
		}

		public ChangeZIndexCommand(BookPageLayoutViewModel a, SchemaElement b,int c, int d)
		{
            _from = c;
            _to = d;
            _item = b;
			// This one-element array is the only value ever assigned, so First() in Commit and
			// Revert always finds this page.
			AffectedPages = new[] { a };
		}

		public void Commit()
		{
			_affectedPages.First().Items.Move(_from,_to);
		}

		public void Revert()
		{
			// Swapping the indices restores the order: an item moved from index 2 to 0 is moved
			// from 0 back to 2.
			_affectedPages.First().Items.Move(_to, _from);
		}
	}
}

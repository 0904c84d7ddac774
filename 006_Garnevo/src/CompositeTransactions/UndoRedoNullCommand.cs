using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.BookLayout;
using SchemaElements;
using Transactions2;

namespace Garnevo.Publisher2.ViewModels.ContentEditor.UndoRedo
{
	/// <summary>
	/// The step that changes nothing: it touches no item and no page, and committing or reverting
	/// it does nothing (CompositeTransactions.CompositeCommand leaves it out).
	/// </summary>
	internal class UndoRedoNullCommand : ITransaction
	{
		public IEnumerable<SchemaElement> AffectedItems
		{
			get { return Enumerable.Empty<SchemaElement>(); }
		}

		public IEnumerable<BookPageLayoutViewModel> AffectedPages
		{
			get { return Enumerable.Empty<BookPageLayoutViewModel>(); }
		}

		public void Commit()
		{
		}

		public void Revert()
		{
		}
	}
}

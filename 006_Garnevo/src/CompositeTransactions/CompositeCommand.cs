/*
 * Bundles several undoable transactions into one, so a multi-step edit commits and reverts as a
 * unit. Commit runs the children in the order given, and Revert runs them backwards, so each undo
 * sees the state its own commit left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using Garnevo.Publisher2.ViewModels.ContentEditor.UndoRedo;
using Garnevo.Utilities;
using SchemaElements;
using Transactions2;

namespace CompositeTransactions
{
	internal class CompositeCommand : ITransaction
	{
		private readonly List<ITransaction> _commands;

		public IEnumerable<ITransaction> Commands
		{
			get { return _commands; }
		}

		public IEnumerable<SchemaElement> AffectedItems
		{
			get 
			{ 
				return _commands.SelectMany(a => a.AffectedItems); 
			}
		}

		public IEnumerable<BookPageLayoutViewModel> AffectedPages
		{
			get 
			{
				return _commands.SelectMany(a => a.AffectedPages);
			}
		}

		public CompositeCommand(params ITransaction[] commands)
		{
			// Null commands are dropped here, so they never run and never add affected items or
			// pages.
			_commands = commands.Where(a=>!(a is UndoRedoNullCommand)).ToList();
		}

		#region ITransaction Members

		public void Commit()
		{
			foreach (var command in _commands)
				command.Commit();
		}

		public void Revert()
		{
			foreach (var command in _commands.Reverse<ITransaction>())
				command.Revert();
		}

		#endregion
	}
}

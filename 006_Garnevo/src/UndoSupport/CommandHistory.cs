/*
 * Keeps undo and redo stacks of ITransaction steps. PushCommand adds a new step and empties the
 * redo stack, PopUndo moves the top undo step onto the redo stack and records it as current, and
 * PopRedo moves a step back. The undoing and redoing flags back CanUndo and GetCanRedo; they
 * change on pushes, pops and Clear, and the two history methods also set the redoing flag.
 */
using Transactions2;
using System;
using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.BookLayout;
using SchemaElements;

namespace UndoSupport
{
	/// <remarks>
	/// Transition class - Pure VM
	/// </remarks>
	internal class CommandHistory
	{
		private ITransaction current;
		private bool undoing;
		private bool redoing;
		private Stack<ITransaction> undoStack;
		private Stack<ITransaction> redoStack;

		public ITransaction GetCurrent()
		{
			return current;
		}
		private void SetCurrent(ITransaction value)
		{
			current=value;
		}
		public bool GetUndoing()
		{
			return undoing;
		}
		private void SetUndoing(bool value)
		{
			if (undoing!=value)
			{
				undoing=value;
			}
		}
		public bool GetRedoing()
		{
			return redoing;
		}
		private void SetRedoing(bool value)
		{
			if (redoing!=value)
			{
				redoing=value;
			}
		}
		public bool CanUndo
		{
			get { return GetUndoing(); }
		}
		public bool GetCanRedo()
		{
			return GetRedoing();
		}
		private Stack<ITransaction> UndoStack
		{
			get { return undoStack; }
			set { undoStack=value; }
		}
		private Stack<ITransaction> RedoStack
		{
			get { return redoStack; }
			set { redoStack=value; }
		}

		public CommandHistory()
		{
			UndoStack=new Stack<ITransaction>();
			RedoStack=new Stack<ITransaction>();
		}
		public bool ContainsStep(BookPageLayoutViewModel source)
		{
			// Flatten keeps only steps that are themselves BookPageLayoutViewModel; a null source
			// returns false without scanning.
			return (source!=null)&&UndoStack.Concat(RedoStack).SelectMany(f=>Flatten(f)).Contains(source);
		}

		/// <summary>
		/// Adds a sequence of commands.
		/// </summary>
		public void PushGroup(IEnumerable<ITransaction> commands)
		{
			// Count() enumerates the sequence and foreach enumerates it again, so a lazy sequence
			// runs twice; unlike PushCommand, this keeps the redo stack.
			if (commands==null||commands.Count()==0) return;
			// Steps are pushed in order, so the last ends on top: pushing a, b, c makes PopUndo
			// return c first.
			foreach (var command in commands)
				UndoStack.Push(command);
			SetUndoing(true);
		}
		
		/// <summary>
		/// Adds a sequence of commands.
		/// </summary>
		public void Push(params ITransaction[] commands)
		{
			if (commands==null||commands.Count()==0) return;
			foreach (var command in commands)
				UndoStack.Push(command);
			SetUndoing(true);
		}
		public void PushCommand(ITransaction command)
		{
			if (command==null) return;

			UndoStack.Push(command);
			SetUndoing(true);
			// A new step makes the old redo steps unreachable, so they are dropped.
			RedoStack.Clear();
			SetRedoing(false);
		}
		public ITransaction PopUndo()
		{
			if (UndoStack.Count==0) return null;

			var command=UndoStack.Pop();
			// Push and PushGroup can store null elements; a null that is popped is dropped without
			// touching the redo stack or current.
			if (command==null) return null;
			RedoStack.Push(command);
			SetRedoing(true);
			// Undoing the last step turns CanUndo false.
			SetUndoing(UndoStack.Count>0);
			SetCurrent(command);
			return command;
		}
		public ITransaction PopRedo()
		{
			if (RedoStack.Count==0) return null;
			var command=RedoStack.Pop();
			SetRedoing(RedoStack.Count>0);

			UndoStack.Push(command);
			SetUndoing(true);

			return command;
		}
		public ITransaction Peek()
		{
			// This leaves the top redo step in place, as Stack.Peek does.
			if (RedoStack.Count==0) return null;
			return RedoStack.Peek();
		}
		public IEnumerable<SchemaElement> GetUndoHistory()
		{
			// As a side effect, GetCanRedo reports false until PopUndo or GetRedoHistory sets the
			// flag again.
			SetRedoing(false);
			return RedoStack.SelectMany(f=>Flatten(f)).OfType<SchemaElement>();
		}
		public IEnumerable<SchemaElement> GetRedoHistory()
		{
			SetRedoing(true);
			return UndoStack.SelectMany(f=>Flatten(f)).OfType<SchemaElement>();			
		}
		private static IEnumerable<BookPageLayoutViewModel> Flatten(ITransaction command)
		{
			// The array yields the command only when it is a BookPageLayoutViewModel, otherwise
			// nothing.
			return new ITransaction[] { command }.OfType<BookPageLayoutViewModel>();
		}
		public void Clear()
		{
			UndoStack.Clear();
			RedoStack.Clear();
			SetRedoing(false);
			SetUndoing(false);
		}
	}
}

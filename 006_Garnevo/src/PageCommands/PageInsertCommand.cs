/*
 * Builds a content edit command from the given items and hands it to the page-bound change-set
 * base through SourceCommand.
 */
using ChangeTracking;
using ContentEditCommands;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using Garnevo.Utilities;

namespace PageCommands
{
	class PageInsertCommand : ChangeSet<ContentEditCommand>
	{
		private readonly ContentEditCommand _command;
		public PageInsertCommand(BookPageLayoutViewModel a, params ContentEditorItemVM[] item):base(a)
		{
			// Created once, so every read of SourceCommand returns the same instance.
			_command = new ContentEditCommand(item);
		}

		protected override ContentEditCommand SourceCommand
		{
			get { return _command; }
		}
	}
}

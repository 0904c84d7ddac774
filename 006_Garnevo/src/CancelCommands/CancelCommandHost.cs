/*
 * A dialog window whose CancelCommand only this class can set; the constructor, command-binding
 * and closing overrides add no behavior, so it stays null.
 */
using System.Windows.Input;
using App.Presentation;

namespace CancelCommands
{
	internal class CancelCommandHost : DialogWindowBase
	{
		private ICommand _cancelCommand;

		public ICommand CancelCommand
		{
			get { return _cancelCommand; }
			private set { _cancelCommand = value; }
		}

		public CancelCommandHost()
		{
		}

		public override void AddCommandBindings(CommandBindingCollection bindings)
		{
		}

		protected override void prepareForClosing(DialogWindowBase.ClosingDecision decision)
		{
		}
	}
}

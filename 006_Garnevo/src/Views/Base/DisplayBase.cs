/*
 * Abstract dialog base that carries page settings and leaves Show, returning a ButtonResult, to
 * subclasses.
 */
using Storage.Models;

namespace Views.Base
{
	internal abstract class DisplayBase : PageSettings, Prompts.IDialogPrompt
	{
		protected readonly string caption;

		protected DisplayBase(System.Exception exception) : base(exception)
		{
		}

		public abstract Dialogs3.ButtonResult Show();
	}
}

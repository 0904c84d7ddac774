/*
 * Takes message text, ignores it, and reports the default ButtonResult.
 */
using Dialogs3;

namespace Dialogs4
{
	internal class MessageBoxPresenter
	{
		public MessageBoxPresenter(string text)
		{
		}

		public ButtonResult GetResult()
		{
			return default(ButtonResult);
		}
	}
}

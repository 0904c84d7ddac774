/*
 * Concrete DisplayBase whose Show returns default(ButtonResult) directly. Its nested
 * MessagePresenter extends PrefixedMessage and supplies null as its content control.
 */
using System.Windows.Controls;

namespace Views.Dialogs
{
	internal class DefaultDisplay : Views.Base.DisplayBase
	{
		private readonly bool option;

		public DefaultDisplay(System.Exception exception) : base(exception)
		{
		}

		public override Dialogs3.ButtonResult Show()
		{
			return default(Dialogs3.ButtonResult);
		}

		protected class MessagePresenter : MessageDecorators.PrefixedMessage
		{
			public override Control CreateContentControl()
			{
				return null;
			}
		}
	}
}

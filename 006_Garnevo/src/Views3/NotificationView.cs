/*
 * A notification prompt, hidden through ActionBehavior, whose Show returns the default
 * ButtonResult.
 */
using Behaviors2;
using Dialogs3;
using Prompts;

namespace Views3
{
    internal class NotificationView : ActionBehavior, IDialogPrompt
    {
        public ButtonResult Show()
        {
            return default(ButtonResult);
        }
    }
}

/*
 * A dialog prompt, hidden through ActionBehavior, whose Show returns the default ButtonResult.
 */
using Behaviors2;
using Dialogs3;
using Prompts;

namespace Presentation2
{
    internal class DialogView : ActionBehavior, IDialogPrompt
    {
        public ButtonResult Show()
        {
            return default(ButtonResult);
        }
    }
}

/*
 * Shows a prompt and returns the button result that was chosen.
 */
using Dialogs3;

namespace Prompts
{
    internal interface IDialogPrompt
    {
        ButtonResult Show();
    }
}

using System.Windows.Controls;

namespace Controls.Validation
{
    /// <summary>
    /// The text box the spinner and the login view edit their values in; validation errors show
    /// through WPF's own Validation.ErrorTemplate on the bound Text.
    /// </summary>
    internal class ValidatingTextBox : TextBox
    {
    }
}

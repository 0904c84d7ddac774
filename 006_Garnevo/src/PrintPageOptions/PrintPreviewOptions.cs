using App.Expressions;
using ToggleModes;

namespace PrintPageOptions
{
    /// <summary>
    /// The view model of a print settings picker: the print settings state it shows.
    /// </summary>
    internal class PrintPreviewOptions : NotifyPropertyBase
    {
        private ToggleMode selectedPrintSettingsState;

        public ToggleMode SelectedPrintSettingsState
        {
            get { return selectedPrintSettingsState; }
            set { SetProperty(ref selectedPrintSettingsState, value); }
        }
    }
}

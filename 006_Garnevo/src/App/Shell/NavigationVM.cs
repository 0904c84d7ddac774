namespace Publisher2.ViewModels.MainBrowserVMs
{
    using System;
    using Media3;
    using SelectionStates2;

    /// <summary>
    /// The navigation pane of the publication manager; it keeps the picked scope and shows it
    /// again when the application is opened.
    /// </summary>
    internal class NavigationVM : ISelectionState
    {
        private MediaItem selectedScope;

        public event EventHandler SelectedScopeChanged;

        public MediaItem SelectedScope
        {
            get { return this.selectedScope; }
            set
            {
                this.selectedScope = value;
                this.ApplicationLastUsed();
            }
        }

        public void ApplicationLastUsed()
        {
            this.SelectedScopeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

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

        /// <summary>
        /// The scopes to pick from: the account's publications, its recycle bin and its
        /// collections (ShellViewModel, as the portal gives them).
        /// </summary>
        public System.Collections.Generic.List<MediaItem> Scopes { get; set; }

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

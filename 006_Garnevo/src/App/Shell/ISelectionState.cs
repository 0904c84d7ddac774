namespace SelectionStates2
{
    using System;
    using Media3;

    /// <summary>
    /// The navigation pane of the publication manager: the scope picked in it and the news of a
    /// new pick (ShellViewModel.NavigationVM).
    /// </summary>
    internal interface ISelectionState
    {
        event EventHandler SelectedScopeChanged;

        MediaItem SelectedScope { get; }

        /// <summary>
        /// Tells the pane the application was opened, so it shows the scope used last.
        /// </summary>
        void ApplicationLastUsed();
    }
}

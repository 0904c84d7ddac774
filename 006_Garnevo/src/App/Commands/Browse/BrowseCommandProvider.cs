/*
 * Holds the browse commands for one media item. The constructor only hands the item to the base
 * class. Each command is a public auto-property with no initial value, so it stays null until the
 * code that creates the provider assigns an ICommand to it.
 */
using System.Windows.Data;
using System.Windows.Input;
using App.Commands.Base;

namespace App.Commands.Browse
{
    internal partial class BrowseCommandProvider : CommandProviderBase
    {
        public BrowseCommandProvider(Media3.MediaItem context) : base(context) { }

        /// <summary>
        /// The setter is private, so outside code can read and bind to this view but cannot replace
        /// it.
        /// </summary>
        public ListCollectionView CollectionsCommandsView { get; private set; }

        /// <summary>
        /// Setters are public, so a command can be swapped at any time; a binding sees the new
        /// value only if it reads the property again.
        /// </summary>
        public ICommand RefreshCommand             { get; set; }
        public ICommand CopyLinkCommand            { get; set; }
        public ICommand OpenCommand                { get; set; }
        public ICommand DownloadCommand            { get; set; }
        public ICommand ShareCommand               { get; set; }
        public ICommand TrashCommand               { get; set; }
        public ICommand DeleteCommand              { get; set; }
        public ICommand EditSettingsCommand        { get; set; }
        public ICommand EditAccessModeCommand      { get; set; }
        public ICommand EditTeamworkSettingsCommand      { get; set; }
        public ICommand AddToCollectionCommand     { get; set; }
        public ICommand NewCollectionFromSelectedCommand { get; set; }

        public override System.Collections.Generic.IEnumerable<ICommand> Commands
        {
            get
            {
                return null;
            }
        }
    }
}

/*
 * Holds the collection commands for one media item and passes the item to the base class. Its
 * command properties are set by callers and stay null until then. It shares most commands with the
 * browse provider, adds a remove-from-collection command, and has no trash or delete command.
 */
using System.Windows.Data;
using System.Windows.Input;
using App.Commands.Base;

namespace App.Commands.Collections
{
    internal partial class CollectionsCommandProvider : CommandProviderBase
    {
        public CollectionsCommandProvider(Media3.MediaItem context) : base(context) { }

        public ListCollectionView CollectionsCommandsView { get; private set; }

        public ICommand RefreshCommand               { get; set; }
        public ICommand DownloadCommand              { get; set; }
        public ICommand ShareCommand                 { get; set; }
        public ICommand CopyLinkCommand              { get; set; }
        public ICommand OpenCommand                  { get; set; }
        public ICommand EditSettingsCommand          { get; set; }
        public ICommand EditAccessModeCommand        { get; set; }
        public ICommand EditTeamworkSettingsCommand        { get; set; }
        public ICommand AddToCollectionCommand       { get; set; }
        public ICommand NewCollectionFromSelectedCommand { get; set; }
        /// <summary>
        /// Of this provider's commands, only this one is missing from the browse provider.
        /// </summary>
        public ICommand RemoveFromCollectionCommand  { get; set; }

        public override System.Collections.Generic.IEnumerable<ICommand> Commands
        {
            get
            {
                return null;
            }
        }
    }
}

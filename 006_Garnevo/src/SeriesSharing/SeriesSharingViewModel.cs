/*
 * Holds the state for a series-sharing dialog window built on DialogWindowBase. The constructor
 * stores three dependencies: a series record, a data stream and a shared-access session. The class
 * exposes the chosen access mode, a public and a private sharing option, an operation-status model
 * and a save command for the window to bind to. Command handling goes through AddCommandBindings,
 * which the dialog base class defines.
 */
using App.Presentation;
using DataStreaming;
using ItemCollections;
using ProgressReporting;
using SelectionOptions;
using Sharing.Permissions;
using System.Windows.Input;
namespace SeriesSharing
{
    using Garnevo.Utilities.WebRefs.Publ;

    internal class SeriesSharingViewModel : DialogWindowBase
    {
        /// <summary>
        /// Readonly fields are assigned once in the constructor and cannot be replaced afterwards.
        /// </summary>
        private readonly SeriesRecord _seriesUpdateService;

        private readonly IDataStream _thumbnailsProcessService;

        private readonly SharedAccess _session;

        private SeriesSharing _accessMode;

        private OperationStatusModel _asyncStateVM;

        private SelectionOption<SeriesSharing> _publicSharingInfo;

        private SelectionOption<SeriesSharing> _privateSharingInfo;

        private ICommand _saveCommand;

        public OperationStatusModel AsyncStateVM
        {
            get { return _asyncStateVM; }
            private set { _asyncStateVM = value; }
        }

        /// <summary>
        /// Get-only auto-properties can be assigned only in a constructor or an initializer.
        /// Without that, bool properties read false and string properties read null.
        /// </summary>
        public bool HasPasswordSharing
        {
            get;
        }

        public bool HasPrivateSharing
        {
            get;
        }

        public SelectionOption<SeriesSharing> PublicSharingInfo
        {
            get { return _publicSharingInfo; }
            private set { _publicSharingInfo = value; }
        }

        public SelectionOption<SeriesSharing> PrivateSharingInfo
        {
            get { return _privateSharingInfo; }
            private set { _privateSharingInfo = value; }
        }

        public string WindowTitle
        {
            get;
        }

        public string Header
        {
            get;
        }

        /// <summary>
        /// The setter only stores the value in the field and raises no change notification itself.
        /// </summary>
        public SeriesSharing AccessMode
        {
            get { return _accessMode; }
            set { _accessMode = value; }
        }

        public ICommand SaveCommand
        {
            get { return _saveCommand; }
            private set { _saveCommand = value; }
        }

        /// <summary>
        /// Only stores the three dependencies. The sharing options, status model and SaveCommand
        /// have private setters, so they stay null until code in this class assigns them.
        /// </summary>
        public SeriesSharingViewModel(SeriesRecord seriesUpdateService, IDataStream thumbnailsProcessService, SharedAccess session)
        {
            _seriesUpdateService = seriesUpdateService;
            _thumbnailsProcessService = thumbnailsProcessService;
            _session = session;
        }

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            // Adds no bindings of its own, so the collection ends up with only what the base class
            // registers.
            base.AddCommandBindings(commandBindings);
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// Returns true for every state, so any enablement check built on it always allows saving.
        /// </summary>
        public bool CanSave()
        {
            return true;
        }

        public void Save()
        {
        }

        private void OnSaveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnSaveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }
    }
}

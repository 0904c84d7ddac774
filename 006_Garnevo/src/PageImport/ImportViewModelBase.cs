/*
 * Holds the shared state of an import window: the selected pages as text, whether an import is
 * running, whether the window may be minimized, a profile selection view model, an operation
 * progress view model, and start and cancel commands. The static constructor builds one
 * PropertyChangedEventArgs per notifiable property, so the same instance can be reused for every
 * change notice of that property. Derived classes supply the import behaviour through two abstract
 * hooks and may replace the enabled rule.
 */
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using App.Windowing2;
using OperationProgress;
using ProfileManagement;
using PublicationSources;
using Sessions;

namespace PageImport
{
    internal abstract class ImportViewModelBase : MainWindow2
    {
        #region Property changed arguments

        /// <summary>
        /// Created once by the static constructor, like the other arguments in this region.
        /// </summary>
        public static readonly PropertyChangedEventArgs SelectedPagesStringChangedArgs;

        public static readonly PropertyChangedEventArgs IsImportInProgressChangedArgs;

        public static readonly PropertyChangedEventArgs IsEnabledChangedArgs;

        public static readonly PropertyChangedEventArgs CanMinimizeChangedArgs;

        #endregion

        #region Fields

        protected readonly PublicationSourceBase sessionContext;

        protected readonly Session windowService;

        private string selectedPagesString;

        private bool isImportInProgress;

        private bool canMinimize;

        private ProfilesViewModelBase importProfilesSelectionBoxVm;

        private OperationViewModel operationObserverVm;

        private bool differentProfilesReconvert;

        private ICommand startCommand;

        private ICommand cancelCommand;

        #endregion

        #region Properties

        public string SelectedPagesString
        {
            get { return selectedPagesString; }
        }

        public ProfilesViewModelBase ImportProfilesSelectionBoxVm
        {
            get { return importProfilesSelectionBoxVm; }
            // The protected setter lets a derived class supply its own profile selection view
            // model.
            protected set { importProfilesSelectionBoxVm = value; }
        }

        public bool IsImportInProgress
        {
            get { return isImportInProgress; }
            set { isImportInProgress = value; }
        }

        /// <summary>
        /// Fixed to true here; a derived class overrides it to decide when the window is enabled,
        /// and IsEnabledChangedArgs exists to announce such changes.
        /// </summary>
        public virtual bool IsEnabled
        {
            get
            {
                return true;
            }
        }

        public bool CanMinimize
        {
            get { return canMinimize; }
            set { canMinimize = value; }
        }

        public OperationViewModel OperationObserverVm
        {
            get { return operationObserverVm; }
            private set { operationObserverVm = value; }
        }

        public bool DifferentProfilesReconvert
        {
            get { return differentProfilesReconvert; }
            private set { differentProfilesReconvert = value; }
        }

        #endregion

        #region Commands

        public ICommand StartCommand
        {
            get { return startCommand; }
            private set { startCommand = value; }
        }

        public ICommand CancelCommand
        {
            get { return cancelCommand; }
            private set { cancelCommand = value; }
        }

        #endregion

        #region Constructors

        static ImportViewModelBase()
        {
            // Passing each property as a lambda rather than a string lets the name be taken from
            // the expression itself.
            SelectedPagesStringChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ImportViewModelBase>(x => x.SelectedPagesString);
            IsImportInProgressChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ImportViewModelBase>(x => x.IsImportInProgress);
            IsEnabledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ImportViewModelBase>(x => x.IsEnabled);
            CanMinimizeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ImportViewModelBase>(x => x.CanMinimize);
        }

        protected ImportViewModelBase(PublicationSourceBase a)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// A derived class puts its import-start logic here.
        /// </summary>
        protected abstract void OnImportStarted();

        /// <summary>
        /// A derived class puts its import-cancel logic here.
        /// </summary>
        protected abstract void OnImportCancelled();

        #endregion
    }
}

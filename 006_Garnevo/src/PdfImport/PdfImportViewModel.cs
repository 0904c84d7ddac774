/*
 * View model for the PDF import preview dialog, built on ImportPreviewViewModelBase and its
 * command, dialog and preview hooks. Bindable state such as the loading flag and the problem list
 * goes through SetProperty with change-event arguments that are created once per class and reused.
 * The command properties have private setters, so only the view model can assign them while
 * bindings read them. An error image is loaded from the application's packaged resources the first
 * time it is asked for and then shared by every instance.
 */
namespace PdfImport
{
    using App.Expressions;
    using App.Indexing;
    using App.Presentation;
    using DialogMessaging;
    using DialogOptions;
    using ErrorMessaging;
    using ImportPreview;
    using IntervalStore;
    using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
    using Garnevo.Publisher2.Data.Model.Schemas.Types;
    using PdfDocuments;
    using PdfProblems;
    using ShowEvents;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Derives from the shared import preview base, overriding its page count, current page,
    /// enabled state, command handlers, validation, closing and disposal hooks.
    /// </summary>
    internal class PdfImportViewModel : ImportPreviewViewModelBase
    {
        #region Fields
        /// <summary>
        /// Lazy with a factory runs CreateErrorIcon32 at most once, on the first read of Value, and
        /// its default thread-safe mode makes concurrent first reads wait for that single run;
        /// being static, the decoded image is shared by all view models.
        /// </summary>
        private static readonly Lazy<BitmapSource> errorIcon32 = new Lazy<BitmapSource>(CreateErrorIcon32);

        /// <summary>
        /// Each static args instance is built once from the property expression and reused for
        /// every notification of that property, so raising a change allocates no new event
        /// arguments and the property name comes from the expression rather than a typed string.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsCustomImportRangeSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(x => x.IsCustomImportRangeSelected);
        private bool isCustomImportRangeSelected;

        public static readonly PropertyChangedEventArgs CustomRangeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(x => x.CustomRange);
        private string selectedFileName;

        public static readonly PropertyChangedEventArgs IsLoadingFileInProgressChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(x => x.IsLoadingFileInProgress);
        private bool isLoadingFileInProgress;

        public static readonly PropertyChangedEventArgs HasAnyWarningsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(x => x.HasAnyWarnings);

        public static readonly PropertyChangedEventArgs CurrentPdfProblemsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(x => x.CurrentPdfProblems);
        private PdfProblemList currentPdfProblems;

        private IExecutableTask currentPdfOperation;
        private PdfSplitter pdfSplitter;
        private List<int> selectedCustomPages;
        private bool isExecutingOperation;
        private CancellationTokenSource cancellationTokenSourceForLoadingProcess;
        private IExecutableTask oldOperation;
        private IntervalSet customPageRangeForImport;
        private ICommand customRangeCommand;
        private ICommand changePreviewPageCommand;
        #endregion

        #region Properties

        /// <summary>
        /// Read-only to bindings; the backing field can only be assigned inside this class.
        /// </summary>
        public string SelectedFileName
        {
            get { return selectedFileName; }
        }

        public bool IsCustomImportRangeSelected
        {
            get { return true; }
            set { }
        }

        public string CustomRange
        {
            get { return null; }
            set { }
        }

        public override int CurrentPreviewPageNum
        {
            get { return 0; }
            set { }
        }

        protected int GetPageOffset()
        {
            return 0;
        }

        public bool IsLoadingFileInProgress
        {
            get { return isLoadingFileInProgress; }
            // SetProperty takes the field by reference together with the cached args, so listeners
            // receive the same event-args instance on every change of this flag.
            set { SetProperty(ref isLoadingFileInProgress, value, IsLoadingFileInProgressChangedArgs); }
        }

        public bool HasAnyWarnings { get { return true; } }

        public PdfProblemList CurrentPdfProblems
        {
            get { return currentPdfProblems; }
            // Goes through SetProperty with its cached args in the same way as
            // IsLoadingFileInProgress, so views bound to the problem list hear about a newly
            // assigned list.
            set { SetProperty(ref currentPdfProblems, value, CurrentPdfProblemsChangedArgs); }
        }

        public override bool IsEnabled { get { return true; } }

        public override int PagesCount { get { return 0; } }

        /// <summary>
        /// The private setter limits assignment to this class while XAML bindings read the getter;
        /// the value is the one held in customRangeCommand.
        /// </summary>
        public ICommand CustomRangeCommand
        {
            get { return customRangeCommand; }
            private set { customRangeCommand = value; }
        }

        public ICommand ChangePreviewPageCommand
        {
            get { return changePreviewPageCommand; }
            private set { changePreviewPageCommand = value; }
        }

        private PathIndex GetPathIndex()
        {
            return null;
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Calling the base first keeps whatever command bindings the base class registers in the
        /// same collection.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            base.AddCommandBindings(commandBindings);
        }
        #endregion

        #region Command handlers
        private void OnImportCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        private void OnImportExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnSelectFileExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        protected override void OnStartImportCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        protected override void OnStartImportExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        protected override void OnCancelExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }
        #endregion

        #region Overrides
        protected override void onWindowContentRendered()
        {
        }

        protected override bool validatePropertyOnDemand(PropertyChangedEventArgs args, IList<string> errorMessages)
        {
            return true;
        }

        protected override void prepareForClosing(DialogWindowBase.ClosingDecision decision)
        {
        }

        protected override void RefreshPreview()
        {
        }
        #endregion

        #region Private methods
        private void SelectFile(string fileName, string pdfPassword, Action failedLoadHandler)
        {
        }

        private void UpdateSelectedProfile()
        {
        }

        private void ResetProblems()
        {
        }

        private void ChangePreviewPage(int pageNumber)
        {
        }

        private void OnCancelRequested(object sender, CancelRequestedArgs e)
        {
        }

        private void OnCheckCompleted(object sender, CheckResultEventArgs e)
        {
        }

        private void UpdateImportRange()
        {
        }
        #endregion

        #region Importing
        private bool LoadFile(string fileName, string pdfPassword, IWorkflowStep reporter)
        {
            return true;
        }

        private void UpdatePreviewSize()
        {
        }

        private bool CanImport()
        {
            return true;
        }

        private void Import()
        {
        }
        #endregion

        #region Disposal
        /// <summary>
        /// Passing the disposing flag on lets the base class run its own cleanup for both the
        /// explicit-dispose and the finalizer path.
        /// </summary>
        protected override void onDispose(bool disposing)
        {
            base.onDispose(disposing);
        }
        #endregion

        #region Assistance
        /// <summary>
        /// Factory for errorIcon32. If the resource cannot be found or decoded, BitmapFrame.Create
        /// throws, and Lazy then stores that exception and throws it again on every later read of
        /// Value instead of retrying.
        /// </summary>
        private static BitmapSource CreateErrorIcon32()
        {
            return BitmapFrame.Create(new Uri("pack://application:,,," + "/Common/Resources/Images/Validation/Error/Error_32.png"));
        }

        private void CreatePreview(IWorkflowStep reporter)
        {
        }

        private void OpenCustomRangeChooser()
        {
        }

        private static int ToPageIndex(int pageNumber)
        {
            return 0;
        }

        private BookPage FindPage(int pageNumber)
        {
            return null;
        }

        private static bool IsContentPage(BookPage page)
        {
            return true;
        }

        private static bool IsImportablePage(BookPage page)
        {
            return true;
        }
        #endregion
    }
}

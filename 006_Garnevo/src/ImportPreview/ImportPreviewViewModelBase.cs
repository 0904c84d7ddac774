using System.Windows.Input;
using PageImport;

namespace ImportPreview
{
    /// <summary>
    /// Base for import dialogs that preview the pages to import (PDF, SWF): the page shown, the
    /// page count, and the start and cancel commands, which start or cancel the import.
    /// </summary>
    internal abstract class ImportPreviewViewModelBase : ImportViewModelBase
    {
        protected ImportPreviewViewModelBase()
            : base(null)
        {
        }

        public virtual int CurrentPreviewPageNum { get; set; }

        public abstract int PagesCount { get; }

        protected abstract void RefreshPreview();

        protected virtual void OnStartImportCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = IsEnabled && !IsImportInProgress;
        }

        protected virtual void OnStartImportExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            OnImportStarted();
        }

        protected virtual void OnCancelExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            OnImportCancelled();
        }

        protected override void OnImportStarted()
        {
        }

        protected override void OnImportCancelled()
        {
        }
    }
}

/*
 * Base for the app's dialog-style windows that extends DialogWindowBase with an optional
 * WindowLifetime document. On closing, if a document was set, its book view model's quick
 * resources are reset before the base closing step runs. OperationCompleted marks the dialog
 * result OK and then closes the window.
 */
using App.Presentation;
using WindowHosting2;

namespace App.Windowing2
{
    internal class MainWindow2 : DialogWindowBase
    {

        private WindowLifetime document;
        private bool isLoaded;

        public WindowLifetime GetDocument()
        {
            return this.document;
        }

        public void SetDocument(WindowLifetime value)
        {
            this.document = value;
        }

        public MainWindow2()
        {
        }

        protected override void onWindowContentRendered()
        {
            base.onWindowContentRendered();
        }

        protected override void prepareForClosing(DialogWindowBase.ClosingDecision result)
        {
            // The document is null until SetDocument is called with a value, and in that case the
            // reset is skipped.
            if (this.GetDocument() != null)
            {
                GetDocument().BookViewModel.ResetQuickResources();
            }

            base.prepareForClosing(result);
        }

        // A dialog's confirmed end (BookNumeration.NumerationViewModel, PageNavigation3.PageNavigationViewModel):
        // the result is OK and the window is asked to close.
        protected void OperationCompleted()
        {
            // The result is set before Close() so it is already in place when closing begins.
            m_dialogResult = Dialogs3.ButtonResult.OK;
            Close();
        }
    }
}

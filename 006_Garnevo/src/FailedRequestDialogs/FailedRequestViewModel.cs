/*
 * Holds a dialog's window title, a heading and a list of failed operation results, copying the
 * given results into an observable collection when constructed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Presentation;
using Results;

namespace FailedRequestDialogs
{
    internal class FailedRequestViewModel : DialogWindowBase
    {
        private ObservableCollection<OperationResult> _failedRequests;
        private string _windowTitle;
        private string _failedRequestTitle;
        
        public FailedRequestViewModel(
            string windowTitle, 
            string failedRequestTitle,
            IEnumerable<OperationResult> failedRequests)
        {  
            // The titles go through the property setters rather than the fields, so they pass
            // through SetProperty just as later changes do.
            WindowTitle = windowTitle;
            FailedRequestTitle = failedRequestTitle;
            // A null sequence becomes an empty collection, so FailedRequests is not null once the
            // constructor finishes; the items are copied, so later changes to the caller's
            // sequence do not show here.
            FailedRequests = new ObservableCollection<OperationResult>(failedRequests ?? Enumerable.Empty<OperationResult>());
        }

        public ObservableCollection<OperationResult> FailedRequests
        {
            get { return this._failedRequests; }
            set => SetProperty(ref _failedRequests, value);
        }

        public string FailedRequestTitle
        {
            get { return this._failedRequestTitle; }
            set => SetProperty(ref _failedRequestTitle, value);
        }

        public string WindowTitle
        {
            get { return this._windowTitle; }
            set => SetProperty(ref _windowTitle, value);
        }
    }
}

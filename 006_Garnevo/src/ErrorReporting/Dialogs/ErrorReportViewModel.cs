/*
 * A view model for an error report dialog that wraps an ErrorReport2 processor and exposes the
 * report document, the user's name, email and comment, and the send and restart choices, each with
 * change notification. The constructor shows an indeterminate progress indicator and starts the
 * processor's asynchronous save, passing CreateDocument as the delegate. When CreateDocument runs,
 * it builds and announces the document and hides the progress. The OK command can run only while
 * that progress is not Visible. AddCommandBindings must run before OKCommand or EnableSipCommand
 * is read, because both stay null until then.
 */
using Garnevo.Utilities.Reporting.ErrorProcessing;
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Garnevo.Utilities.Reporting;
using System.Windows.Documents;
using System.Xml.Schema;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Security.Cryptography;
using Publisher2.Resources.Properties;
using App.Presentation;
using App.DocumentViews;
using ErrorReporting4;
using ViewToggles;

namespace ErrorReporting.Dialogs
{
    using ReportSubmission = System.Windows.Visibility;
    class ErrorReportViewModel : DialogWindowBase, IDocumentView
    {
        public event EventHandler DocumentChanged;

        private readonly ErrorReport2 _errorProcessor;
        private readonly IViewToggles uiInvoker;
        /// <summary>
        /// ReportSubmission is an alias for Visibility. This field starts as Hidden, but the
        /// constructor switches it to Visible at once, and the OK command's CanExecute reads it.
        /// </summary>
        private ReportSubmission _indeterminateProgressVisibility = ReportSubmission.Hidden;

        public string WindowTitle => R.ReportWindow_Title;
        public ErrorType ErrorType => _errorProcessor.ActualErrorType;

        /// <summary>
        /// The IndeterminateProgressVisibility property and the OK command's CanExecute both read
        /// the field through this method.
        /// </summary>
        public ReportSubmission GetReportSession()
        {
            return this._indeterminateProgressVisibility;
        }

        public ReportSubmission IndeterminateProgressVisibility => GetReportSession();

        /// <summary>
        /// The event is raised only on a real change, so a second call with the same value, such as
        /// Hidden twice, sends no notification.
        /// </summary>
        private void SetReportSession(ReportSubmission value)
        {
            if (this._indeterminateProgressVisibility != value)
            {
                this._indeterminateProgressVisibility = value;
                // Bindings use IndeterminateProgressVisibility, the property name raised here.
                this.OnPropertyChanged("IndeterminateProgressVisibility");
            }
        }

        private FlowDocument _document;
        /// <summary>
        /// The setter is private and sends no notification, so CreateDocument writes the backing
        /// field and raises the change itself.
        /// </summary>
        public FlowDocument Document
        {
            get { return _document; }
            private set { _document = value; }
        }

        private string _name;
        public string Name
        {
            get { return this._name; }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        private string _email;
        public string Email
        {
            get { return this._email; }
            set
            {
                if (this._email != value)
                {
                    this._email = value;
                    this.OnPropertyChanged("Email");
                }
            }
        }

        private string _comment;
        public string Comment
        {
            get { return this._comment; }
            set
            {
                if (this._comment != value)
                {
                    this._comment = value;
                    this.OnPropertyChanged("Comment");
                }
            }
        }

        private bool _sendReport;
        public bool SendReport
        {
            get { return this._sendReport; }
            set
            {
                if (this._sendReport != value)
                {
                    this._sendReport = value;
                    this.OnPropertyChanged("SendReport");
                }
            }
        }

        private bool _restartApp = false;
        public bool RestartApp
        {
            get { return this._restartApp; }
            set
            {
                if (this._restartApp != value)
                {
                    this._restartApp = value;
                    this.OnPropertyChanged("RestartApp");
                }
            }
        }

        /// <summary>
        /// The processor flag is inverted, so when the processor says not to ask the user, the
        /// sending choice cannot be changed.
        /// </summary>
        public bool UserCanChangeSending
        {
            get { return !_errorProcessor.DoNotAskUserSendErrorsOption; }
        }

        public bool RestartAppAvailable
        {
            get { return _errorProcessor.RestartOption; }
        }

        public string ReportingHintText => R.ReportWindow_EnteredEmailHintBox;

        public bool CollectUserInfo => _errorProcessor.CollectInfoFromUser;

        /// <summary>
        /// This value is read from the processor each time, so after EnableSipAppSpecific it turns
        /// false once a change notification makes bindings read it again.
        /// </summary>
        public bool CanEnableSip => !_errorProcessor.IsSipAppSpecificEnabled();

        /// <summary>
        /// Button to send report
        /// </summary>
        public ICommand OKCommand { get; private set; }
        public ICommand EnableSipCommand { get; private set; }

        public ErrorReportViewModel(ErrorReport2 errorProcessor, IViewToggles uiInvoker)
        {
            _errorProcessor = errorProcessor;

            this.uiInvoker = uiInvoker;
            // Setting Visible before the save starts means the OK command reports that it cannot
            // run from the very first query.
            SetReportSession(ReportSubmission.Visible);

            // The task is not awaited, so the constructor returns while the save is still in
            // progress. CreateDocument is passed as a method group delegate.
            Task saveMessageTask = errorProcessor.SaveExceptionAsync(CreateDocument);
        }

        private FlowDocument CreateDocument()
        {
            // This sets the backing field directly and announces it, so a binding that read
            // Document before the save called back is refreshed.
            this._document = _errorProcessor.CreateDocument();
            this.OnPropertyChanged("Document");
            // The document is ready: the progress goes and the report can be sent.
            SetReportSession(ReportSubmission.Hidden);
            // The getter returns the same instance that was just stored in _document.
            return Document;
        }


        /// <summary>
        /// The commands are created here rather than in the constructor.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindingCollection)
        {
            OKCommand = new RelayCommand(
                _ =>
               {
                   // The user's entries are handed to the processor before the resubmission
                   // starts. The resubmission task is not awaited, so Close runs at once without
                   // waiting for it to finish.
                   _errorProcessor.SetUserEntries(Name, Email, Comment, SendReport);
                   Task saveTask = _errorProcessor.RereportErrorAsync(this);
                   Close();
               }
               , _ =>
               {
                   // OK can run only while the session is not Visible. The constructor sets
                   // Visible, so the button stays disabled until the document is created.
                   return !GetReportSession().Equals(ReportSubmission.Visible);
               });


            // The CanExecute check reads the processor flag again, so once the SIP option has been
            // enabled this command reports that it cannot run.
            EnableSipCommand = new RelayCommand(
                _ =>
                {
                    _errorProcessor.EnableSipAppSpecific();
                    OnEnableSipCommandAction();
                },
                _ =>
                {
                    return !_errorProcessor.IsSipAppSpecificEnabled();
                });

            // The routed SelectAll and ShowErrorReport commands are bound to the handlers below,
            // and only SelectAll has a CanExecute handler.
            commandBindingCollection.Add(new System.Windows.Input.CommandBinding(
                Garnevo.Publisher.Resources.Command.SelectAll, _WebBrowser_SelectAll, _WebBrowser_CanExecute));
            commandBindingCollection.Add(new System.Windows.Input.CommandBinding(
                Garnevo.Publisher.Resources.Command.ShowErrorReport, _WebBrowser_ShowErrorReport));
        }

        private void _WebBrowser_SelectAll(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            
        }

        private void _WebBrowser_ShowErrorReport(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Unlike OK, this handler starts a resubmission without passing the user's entries and
            // without closing the dialog, and it does not await the task.
            var task = _errorProcessor.RereportErrorAsync(this);
        }
        private string _sipServerName()
        {
            // Returns the localized resource string unchanged.
            return R.ErrorTypeSipServerIssue;
        }

        private static void document_DocumentChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The document holds the "app has stopped" resource text with a black rule one unit high
        /// below it, each wrapped in a BlockUIContainer.
        /// </summary>
        private FlowDocument createEmptyDocument()
        {
            var textBlock1 = new TextBlock()
            {
                 Text = R.AppHasStopped
            };

            return new FlowDocument()
            {
                Blocks ={
                     new BlockUIContainer(textBlock1),
                     new BlockUIContainer(new Rectangle(){Fill = new SolidColorBrush(Colors.Black), Height = 1})
                }
            };
        }

        private static void updateViewDocumentHandler(FlowDocument document)
        {
            
        }

        private void _WebBrowser_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            
        }

        // Once the SIP option is on, its flag is read again.
        private void OnEnableSipCommandAction()
        {
            this.OnPropertyChanged("CanEnableSip");
        }
    }
}

/*
 * Abstract base for a share-link window model: derived classes supply the links, access-mode
 * flags, hints, titles and embed code, and load or save readers. The constructor keeps the shared
 * item and target for those overrides to use. The static constructor initializes Bootstrapper and
 * then builds two regexes from its resources. The model holds commands, events and email and embed
 * fields for binding, and checks the email fields through the validatePropertyNow override.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows.Input;
using System.Windows.Threading;
using Garnevo.Publisher2.PC.Config;
using Garnevo.Publisher2.PC.Resources.Translations;
using App.Windowing2;
using AccountReporting;
using Sharing.Permissions;
using Notifications2;
using ProgressReporting;
using ReaderSelection;
using EmailContactPicker;
using Runtime2;

namespace ShareLinks
{
    internal abstract class ShareLinkModelBase : MainWindow2
    {
        public abstract string DefaultLink { get; }



        public abstract string BuildSharePath();

        public abstract string PermanentLink { get; }

        public abstract bool IsSingleItemShared { get; }
        public abstract bool IsPublicAccess { get; }
        public abstract bool IsPasswordAccess { get; }
        public abstract bool IsAuthAccess { get; }
        public abstract string PasswordHint { get; }
        public abstract string AuthHint { get; }
        public abstract string ManageReadersHint { get; }

        public abstract string WindowTitle { get; }

        public abstract string EmbedCode { get; }

        private static readonly Regex NameOnlyRegex;
        /// <summary>
        /// Built once for all instances. The email sender is checked against this pattern both in
        /// validatePropertyNow and in ValidateEmailSender.
        /// </summary>
        protected static readonly Regex ShortLinkRegex;

        protected SharedAccess shareTarget;
        protected IAccountReports shareItem;

        static ShareLinkModelBase()
        {
            // Runs before either regex is built, because both patterns are read through
            // Bootstrapper.GetResource on the next lines.
            Bootstrapper.Initialize();

            NameOnlyRegex = new Regex(Bootstrapper.GetResource(121202));
            ShortLinkRegex = new Regex(Bootstrapper.GetResource(121286));
        }

        protected abstract void InitializeOptions();

        protected abstract bool IsAccessAllowed();

        protected abstract IObservable<object> SaveReadersAsync(string[] recipients, string sender, string subject,
            string message);

        protected abstract IObservable<object> LoadReadersAsync();

        protected abstract string BuildTitle(string elementName, int? nameLimit = null, int? descrLimit = null);

        #region Ctor

        /// <summary>
        /// Only keeps the two references for the abstract members to use. Commands and option state
        /// are left as they are here.
        /// </summary>
        protected ShareLinkModelBase(IAccountReports exportVm, SharedAccess publication, bool hideWordPressSection = false)
        {
            shareItem = exportVm;
            shareTarget = publication;
        }

        #endregion

        private EventHandler linkChanged;

        /// <summary>
        /// Handlers are stored in the private linkChanged field; the accessors only add and remove
        /// delegates, so raising the event has to go through that field.
        /// </summary>
        public event EventHandler LinkChanged
        {
            add { linkChanged += value; }
            remove { linkChanged -= value; }
        }

        private EventHandler existenceImportantDataChanged;

        public event EventHandler ExistenceImportantDataChanged
        {
            add { existenceImportantDataChanged += value; }
            remove { existenceImportantDataChanged -= value; }
        }

        /// <summary>
        /// Starts true. Setting it to false makes ViewInBrowserCommand read as null.
        /// </summary>
        public bool CanViewInBrowser { get; protected set; } = true;

        #region TopFloatPanel

        public ToastNotifier TopFloatPanel { get; private set; }

        public OperationStatusModel EmailAsyncStateVm { get; private set; }

        #endregion

        public bool CanEditAccessMode { get; } = true;

        public ReaderSelectorBase Readers { get; protected set; }

        public ContactPickerViewModel EmailRecipients { get; set; }

        public string EmailSender { get; set; }

        public string EmailSubject { get; set; }

        public string EmailMessage { get; set; }

        public string EmailTabHeader { get; } = "Email";

        public string EmbedWidth { get; set; }

        public string EmbedHeight { get; set; }

        public bool EmbedCoverMode { get; set; }

        public virtual string WordPressEmbedCode { get; } = null;

        public string WordPressEmbedWidth { get; set; }

        public string WordPressEmbedHeight { get; set; }

        public bool WordPressEmbedCoverMode { get; set; }

        public ICommand CopyPublicLinkCommand { get; private set; }

        public ICommand CopyShortLinkCommand { get; private set; }

        public ICommand EditLinkCommand { get; private set; }

        private ICommand _commandMenu;

        public ICommand GetCommandMenu()
        {
            return _commandMenu;
        }

        private void SetCommandMenu(ICommand value)
        {
            _commandMenu = value;
        }

        /// <summary>
        /// The getter hides the stored command whenever CanViewInBrowser is false, so bindings
        /// receive null. The setter stores the value either way, and it shows again once the flag
        /// returns to true.
        /// </summary>
        public ICommand ViewInBrowserCommand
        {
            get => CanViewInBrowser ? _viewInBrowserCommand : null;
            private set => _viewInBrowserCommand = value;
        }

        public ICommand OpenLibraryCommand { get; private set; }

        public ICommand EditAccessModeCommand { get; private set; }

        public ICommand RemoveReadersCommand { get; private set; }

        public ICommand ResendInvitationsCommand { get; private set; }

        public ICommand SendEmailCommand { get; private set; }

        public ICommand CopyEmbedCodeCommand { get; private set; }

        private ICommand _viewInBrowserCommand;
        private ICommand _shareMenu;

        /// <summary>
        /// Returns null while WordPressEmbedCode is null, which is the base default. The menu only
        /// appears when a derived class overrides WordPressEmbedCode with a non-null value.
        /// </summary>
        public ICommand GetShareMenu()
        {
            return WordPressEmbedCode == null ? null : _shareMenu;
        }

        private void SetShareMenu(ICommand value)
        {
            _shareMenu = value;
        }

        public ICommand ShareFacebookCommand { get; private set; }

        public ICommand ShareTwitterCommand { get; private set; }

        public ICommand ShareLinkedInCommand { get; private set; }

        public ICommand ShareTumblrCommand { get; private set; }

        public ICommand ShareBloggerCommand { get; private set; }

        public ICommand ShareGooglePlusCommand { get; private set; }

        public ICommand ShareVkCommand { get; private set; }

        #region Validators

        /// <summary>
        /// Unknown property names return true with a null message. The three email properties
        /// return true only when no error message was set.
        /// </summary>
        protected override bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            errorMessage = null;

            switch (propertyName)
            {
                case "EmailSender":
                    // When the config flag is off, the sender check is skipped completely, so any
                    // value passes, including null or empty.
                    if (!Global.Config.ExportRequireEmailSenderAddress)
                    {
                        break;
                    }

                    // Otherwise the sender fails whenever ShortLinkRegex.Compare returns false,
                    // and the message comes from Global.GetInvalidEmailMessage.
                    if (!ShortLinkRegex.Compare(EmailSender))
                    {
                        errorMessage = Global.GetInvalidEmailMessage();
                    }

                    break;

                case "EmailSubject":
                    // Whitespace counts as empty, so a subject of "   " fails just like null or
                    // "".
                    if (string.IsNullOrWhiteSpace(EmailSubject))
                    {
                        errorMessage = Global.Translate(Garnevo.Publisher2.PC.Resources.Translations.TranslateValues.MSG_EnterEmailSubject);
                    }

                    break;

                case "EmailMessage":
                    // Same rule for the body: null, "" or only spaces fails with the translated
                    // enter-body message.
                    if (string.IsNullOrWhiteSpace(EmailMessage))
                    {
                        errorMessage = Global.Translate(Garnevo.Publisher2.PC.Resources.Translations.TranslateValues.MSG_EnterEmailBody);
                    }

                    break;
                default:
                {
                    return true;
                }

            }
            return errorMessage == null;
        }

        /// <summary>
        /// Checks any string against ShortLinkRegex whatever ExportRequireEmailSenderAddress is set
        /// to. Null is rejected before the regex is called, and failure yields the translated
        /// verify-address message.
        /// </summary>
        protected bool ValidateEmailSender(string s, out string msg)
        {
            if (s == null || !ShortLinkRegex.Compare(s))
            {
                #region Message - Verify email address

                msg = Global.TranslateMessage(Garnevo.Publisher2.PC.Resources.Translations.TranslateValues.MSG_VerifyEmailAddress);

                #endregion

                return false;
            }

            // On success the message is cleared to null, so callers can test either the return
            // value or msg.
            msg = null;

            return true;
        }

        #endregion
    }
}

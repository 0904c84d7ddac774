/*
 * Share-link options model for a single book, built on ShareLinkModelBase. The constructor hands
 * the account reports and shared-access object to the base class, and nothing here adds further
 * setup. Every member returns a fixed value: the access flags and toggles give true, sizes give 0,
 * and strings, commands and observables give null. Setters drop what they are given, and the
 * binding, initialization and event-handler methods have empty bodies, so no state changes after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using App.Books2;
using ShareLinks;

namespace App.Sharing.Book
{
    class BookShareOptions : ShareLinkModelBase
    {
        /// <summary>
        /// Both arguments go straight to the base constructor; InitializeOptions is also empty, so
        /// this call is the whole setup.
        /// </summary>
        public BookShareOptions(AccountReporting.IAccountReports exportVm, global::Sharing.Permissions.SharedAccess publication) : base(exportVm, publication) { }

        private readonly List<BookDetails> _books;
        private readonly BookDetails _book;
        private bool _useWordPressEmbed;
        private int _wordPressEmbedWidth;
        private int _wordPressEmbedHeight;
        private bool _openInLightBox;
        private bool _useOldEmbed;
        private RoutedCommand _switchEmbedCommand;

        /// <summary>
        /// No bindings are added, so SwitchEmbedCommand and its two handlers are never wired into
        /// the collection by this method.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
        }

        /// <summary>
        /// The getter always yields null and the private setter ignores its value, so a UI binding
        /// to this property gets no command.
        /// </summary>
        public RoutedCommand SwitchEmbedCommand
        {
            get { return null; }
            private set { }
        }

        /// <summary>
        /// This and the next three flags all return true together, so a caller cannot tell public,
        /// password and authenticated access apart from these values.
        /// </summary>
        public override bool IsSingleItemShared
        {
            get { return true; }
        }

        public override bool IsPublicAccess
        {
            get { return true; }
        }

        public override bool IsPasswordAccess
        {
            get { return true; }
        }

        public override bool IsAuthAccess
        {
            get { return true; }
        }

        /// <summary>
        /// This and the other two hint properties always return null, so bound labels show no text.
        /// </summary>
        public override string ManageReadersHint
        {
            get { return null; }
        }

        public override string PasswordHint
        {
            get { return null; }
        }

        public override string AuthHint
        {
            get { return null; }
        }

        /// <summary>
        /// The getter gives true whatever was assigned, so a two-way binding that writes false
        /// reads back true; OpenInLightBox and UseOldEmbed behave the same way.
        /// </summary>
        public bool UseWordPressEmbed
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Width and height always read 0 and discard assignments, so a size built from them would
        /// be 0 by 0.
        /// </summary>
        public int WordPressEmbedWidth
        {
            get { return 0; }
            set { }
        }

        public int WordPressEmbedHeight
        {
            get { return 0; }
            set { }
        }

        public override string DefaultLink
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null, as do DefaultLink, PermanentLink, EmbedCode and WindowTitle, so callers
        /// must handle a null path or link.
        /// </summary>
        public override string BuildSharePath()
        {
            return null;
        }

        public override string PermanentLink
        {
            get
            {
                return null;
            }
        }

        public override string EmbedCode
        {
            get
            {
                return null;
            }
        }

        public bool OpenInLightBox
        {
            get { return true; }
            set { }
        }

        public bool UseOldEmbed
        {
            get { return true; }
            set { }
        }

        public override string WindowTitle
        {
            get
            {
                return null;
            }
        }

        public string MultiShareHeader
        {
            get
            {
                return null;
            }
        }

        public bool ShowMobileAppsText
        {
            get
            {
                return true;
            }
        }

        protected override void InitializeOptions()
        {
        }

        /// <summary>
        /// Grants access with no check; CanShare below likewise always returns true.
        /// </summary>
        protected override bool IsAccessAllowed()
        {
            return true;
        }

        /// <summary>
        /// Returns null rather than an observable, so a caller that subscribes without a null check
        /// throws NullReferenceException; SaveReadersAsync does the same.
        /// </summary>
        protected override IObservable<object> LoadReadersAsync()
        {
            return null;
        }

        protected override IObservable<object> SaveReadersAsync(string[] readers, string password, string title, string message)
        {
            return null;
        }

        /// <summary>
        /// The title and both optional limits are ignored; the result is always null.
        /// </summary>
        protected override string BuildTitle(string title, int? nameLimit = null, int? descrLimit = null)
        {
            return null;
        }

        private string BuildDefaultLink()
        {
            return null;
        }

        private string BuildEmbedCode()
        {
            return null;
        }

        private bool CanShare()
        {
            return true;
        }

        private void OnUrlChanged(object sender, EventArgs e)
        {
        }

        private void OnSwitchEmbedExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnSwitchEmbedCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Both true and false map to null.
        /// </summary>
        private static object ToResult(bool value)
        {
            return null;
        }
    }
}

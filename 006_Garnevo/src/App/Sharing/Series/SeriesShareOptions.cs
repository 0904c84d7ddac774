/*
 * Share-link options model for a series record, built on ShareLinkModelBase with the same
 * fixed-value pattern as the book options but without embed toggles or commands. The constructor
 * forwards its two arguments to the base class. Access flags and the access check return true,
 * while links, hints, the title and reader observables return null.
 */
using System;
using ItemCollections;
using ShareLinks;

namespace App.Sharing.Series
{
    class SeriesShareOptions : ShareLinkModelBase
    {
        /// <summary>
        /// No setup follows the base call, and InitializeOptions is empty.
        /// </summary>
        public SeriesShareOptions(AccountReporting.IAccountReports exportVm, global::Sharing.Permissions.SharedAccess publication) : base(exportVm, publication) { }

        private readonly SeriesRecord _series;

        /// <summary>
        /// All four access flags return true, so public, password and authenticated access are
        /// reported together.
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

        public override string DefaultLink
        {
            get { return null; }
        }

        /// <summary>
        /// Returns null, as do DefaultLink, PermanentLink, EmbedCode and WindowTitle.
        /// </summary>
        public override string BuildSharePath()
        {
            return null;
        }

        public override string PermanentLink
        {
            get { return null; }
        }

        public override string EmbedCode
        {
            get { return null; }
        }

        public override string WindowTitle
        {
            get { return null; }
        }

        protected override void InitializeOptions()
        {
        }

        protected override bool IsAccessAllowed()
        {
            return true;
        }

        /// <summary>
        /// Null comes back instead of an observable, so subscribing without a check throws;
        /// SaveReadersAsync matches.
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
        /// Ignores the title and both limits and returns null.
        /// </summary>
        protected override string BuildTitle(string title, int? nameLimit = null, int? descrLimit = null)
        {
            return null;
        }

        private bool CanShare()
        {
            return true;
        }

        private void OnSeriesChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null for either input.
        /// </summary>
        private static object ToResult(bool value)
        {
            return null;
        }
    }
}

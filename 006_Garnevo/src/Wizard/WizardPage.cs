/*
 * Exposes a message accessor pair, button visibility and enablement properties, and a constructor
 * whose optional parameters name those same settings.
 */
namespace Wizard
{
    internal class WizardPage
    {
        private string _message;

        private bool _isPreviousButtonVisible;

        private bool _isNextButtonVisible;

        private bool _isCancelButtonVisible;

        private bool _isCheckConnectionButtonVisible;

        private bool _isPublishButtonVisible;

        private bool _isViewResultButtonVisible;

        private bool _isCancelButtonEnabled;

        public string GetMessage()
        {
            return null;
        }

        public void SetMessage(string message)
        {
        }

        public bool IsPreviousButtonVisible
        {
            get { return true; }
            set { }
        }

        public bool IsNextButtonVisible
        {
            get { return true; }
            set { }
        }

        public bool IsCancelButtonVisible
        {
            get { return true; }
            set { }
        }

        public bool IsCheckConnectionButtonVisible
        {
            get { return true; }
            set { }
        }

        public bool IsPublishButtonVisible
        {
            get { return true; }
            set { }
        }

        public bool IsViewResultButtonVisible
        {
            get { return true; }
            set { }
        }

        public bool IsCancelButtonEnabled
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Only the message is required, and callers pass named arguments for the buttons they
        /// want. Every visibility flag defaults to false, while cancel enablement defaults to true.
        /// For example, new WizardPage(msg, isNextButtonVisible: true) requests a page where only
        /// the next button is shown and cancel stays enabled.
        /// </summary>
        public WizardPage(string message,
            bool isPreviousButtonVisible = false, bool isNextButtonVisible = false, bool isCancelButtonVisible = false, bool isCheckConnectionButtonVisible = false,
            bool isPublishButtonVisible = false, bool isViewResultButtonVisible = false, bool isCancelButtonEnabled = true)
            {
        }
        internal static bool IsAvailable()
        {
            return true;
        }

        internal static bool CanProceed()
        {
            return true;
        }

        internal static void Initialize()
        {
        }

        internal static void Reset(object state)
        {
        }
    }
}

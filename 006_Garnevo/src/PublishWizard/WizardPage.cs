/*
 * Holds the shared state of one page in a publishing wizard and tells the user interface when any
 * part of it changes. Each boolean flag, such as the publish progress, the FTP outcome and which
 * buttons are visible or enabled, has its own backing field and a setter that raises a change
 * notification only when the value really changes. The notification arguments are built once in
 * the static constructor and shared by every page instance. Subclasses supply the publish, cancel
 * and refresh logic through the abstract members and may override the empty hooks. Each page keeps
 * the settings object it was built with and returns it from GetWizard.
 */
using System.Collections.Generic;
using System.ComponentModel;
using App.Expressions;
using Runtime2;

namespace PublishWizard
{
    /// <summary>
    /// Abstract base for wizard pages. A subclass must implement CanPublish, CanCancelPublish,
    /// Cancel and Refresh, and passes its settings object up through the constructor.
    /// </summary>
    internal abstract class WizardPage : App.Presentation.DialogWindowBase
    {
        /// <summary>
        /// Set only in the constructor and never reassigned, so GetWizard returns the same
        /// reference for the whole life of the page.
        /// </summary>
        private readonly FtpPublishing.FtpPublicationSettings m_optionsViewModel;
        /// <summary>
        /// Filled only through AddPublishedFile; entries are appended in call order.
        /// </summary>
        List<Wizard.WizardPage> m_CancelledFunctions = new List<Wizard.WizardPage>();
        /// <summary>
        /// These three strings are static, so they are shared by all pages and hold whatever the
        /// static constructor loaded unless other code assigns them.
        /// </summary>
        public static string LabelText;
        public static string MessageText;
        public static string HintText;
        /// <summary>
        /// Each static readonly args field below pairs with the bool field that follows it and is
        /// passed to NotifyPropertyChanged when that field changes.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsCurrentPageChangedArgs;
        bool m_IsCurrentPage;
        public static readonly PropertyChangedEventArgs IsPublishingChangedArgs;
        bool m_IsPublishing;
        public static readonly PropertyChangedEventArgs IsInAsyncOperationChangedArgs;
        bool m_IsInAsyncOperation;
        public static readonly PropertyChangedEventArgs FtpFinishedSuccessfullyChangedArgs;
        bool m_FtpPublicationFinishedSuccessfully;
        public static readonly PropertyChangedEventArgs FtpCanceledChangedArgs;
        bool m_FtpPublicationCanceled;
        public static readonly PropertyChangedEventArgs FtpCancellingChangedArgs;
        bool m_FtpPublicationCancelling;
        public static readonly PropertyChangedEventArgs FtpFailedChangedArgs;
        bool m_FtpPublicationFailed;
        public static readonly PropertyChangedEventArgs NeedsRefreshChangedArgs;
        bool m_NeedsRefresh;
        public static readonly PropertyChangedEventArgs IsCancelButtonVisibleChangedArgs;
        bool m_IsCancelButtonVisible;
        public static readonly PropertyChangedEventArgs IsNextButtonVisibleChangedArgs;
        bool m_IsNextButtonVisible;
        public static readonly PropertyChangedEventArgs IsPreviousButtonVisibleChangedArgs;
        bool m_IsPreviousButtonVisible;
        public static readonly PropertyChangedEventArgs IsCheckConnectionButtonVisibleChangedArgs;
        bool m_IsCheckConnectionButtonVisible;
        public static readonly PropertyChangedEventArgs IsPublishButtonVisibleChangedArgs;
        bool m_IsPublishButtonVisible;
        public static readonly PropertyChangedEventArgs IsCancelButtonEnabledChangedArgs;
        bool m_IsCancelButtonEnabled;
        public static readonly PropertyChangedEventArgs IsViewResultButtonVisibleChangedArgs;
        bool m_IsViewResultButtonVisible;
        public static readonly PropertyChangedEventArgs IsEnabledChangedArgs;
        /// <summary>
        /// Backing field for IsEnabled and also for GetCanNavigate and SetCanNavigate, so those
        /// three members read and write the same value.
        /// </summary>
        bool m_IsEnabled;
        string m_Header;
        /// <summary>
        /// Abstract members that every concrete page must implement.
        /// </summary>
        internal abstract bool CanPublish();
        internal abstract bool CanCancelPublish();
        internal abstract void Cancel();
        internal abstract void Refresh();
        /// <summary>
        /// Stores the settings as given, without a null check, so a null argument makes GetWizard
        /// return null.
        /// </summary>
        protected WizardPage(FtpPublishing.FtpPublicationSettings a)
        {
            m_optionsViewModel = a;
        }
        public FtpPublishing.FtpPublicationSettings GetWizard()
        {
            return m_optionsViewModel;
        }
        /// <summary>
        /// Every flag property below works the same way: the setter compares first and notifies
        /// only on a real change. For example, setting IsPublishing from false to true raises one
        /// notification, and setting it to true again raises none, so bound views are not refreshed
        /// for nothing.
        /// </summary>
        public bool IsCurrentPage
        {
            get { return m_IsCurrentPage; }
            set
            {
                if (m_IsCurrentPage != value)
                {
                    m_IsCurrentPage = value;
                    NotifyPropertyChanged(IsCurrentPageChangedArgs);
                }
            }
        }
        public string Header
        {
            get { return m_Header; }
            set
            {
                if (m_Header != value)
                {
                    m_Header = value;
                    NotifyPropertyChanged(HintText);
                }
            }
        }
        public bool IsPublishing
        {
            get { return m_IsPublishing; }
            set
            {
                if (m_IsPublishing != value)
                {
                    m_IsPublishing = value;
                    NotifyPropertyChanged(IsPublishingChangedArgs);
                }
            }
        }
        public bool IsInAsyncOperation
        {
            get { return m_IsInAsyncOperation; }
            set
            {
                if (m_IsInAsyncOperation != value)
                {
                    m_IsInAsyncOperation = value;
                    NotifyPropertyChanged(IsInAsyncOperationChangedArgs);
                }
            }
        }
        /// <summary>
        /// The FTP outcome flags below (finished successfully, canceled, cancelling, failed) are
        /// separate fields. Nothing in this class clears one when another is set, so a page that
        /// uses them must keep them consistent itself.
        /// </summary>
        public bool FtpPublicationFinishedSuccessfully
        {
            get { return m_FtpPublicationFinishedSuccessfully; }
            set
            {
                if (m_FtpPublicationFinishedSuccessfully != value)
                {
                    m_FtpPublicationFinishedSuccessfully = value;
                    NotifyPropertyChanged(FtpFinishedSuccessfullyChangedArgs);
                }
            }
        }
        public bool FtpPublicationCanceled
        {
            get { return m_FtpPublicationCanceled; }
            set
            {
                if (m_FtpPublicationCanceled != value)
                {
                    m_FtpPublicationCanceled = value;
                    NotifyPropertyChanged(FtpCanceledChangedArgs);
                }
            }
        }
        public bool FtpPublicationCancelling
        {
            get { return m_FtpPublicationCancelling; }
            set
            {
                if (m_FtpPublicationCancelling != value)
                {
                    m_FtpPublicationCancelling = value;
                    NotifyPropertyChanged(FtpCancellingChangedArgs);
                }
            }
        }
        public bool FtpPublicationFailed
        {
            get { return m_FtpPublicationFailed; }
            set
            {
                if (m_FtpPublicationFailed != value)
                {
                    m_FtpPublicationFailed = value;
                    NotifyPropertyChanged(FtpFailedChangedArgs);
                }
            }
        }
        public bool NeedsRefresh
        {
            get { return m_NeedsRefresh; }
            set
            {
                if (m_NeedsRefresh != value)
                {
                    m_NeedsRefresh = value;
                    NotifyPropertyChanged(NeedsRefreshChangedArgs);
                }
            }
        }
        /// <summary>
        /// Virtual, so a subclass can base navigation on more than the stored flag. The base
        /// version just returns the same value as IsEnabled.
        /// </summary>
        public virtual bool GetCanNavigate()
        {
            return m_IsEnabled;
        }
        /// <summary>
        /// Writes the field shared with IsEnabled and raises the IsEnabled notification, and does
        /// so only when the value changes.
        /// </summary>
        public virtual void SetCanNavigate(bool a)
        {
            if (m_IsEnabled != a)
            {
                m_IsEnabled = a;
                NotifyPropertyChanged(IsEnabledChangedArgs);
            }
        }
        public bool IsCancelButtonVisible
        {
            get { return m_IsCancelButtonVisible; }
            set
            {
                if (m_IsCancelButtonVisible != value)
                {
                    m_IsCancelButtonVisible = value;
                    NotifyPropertyChanged(IsCancelButtonVisibleChangedArgs);
                }
            }
        }
        public bool IsNextButtonVisible
        {
            get { return m_IsNextButtonVisible; }
            set
            {
                if (m_IsNextButtonVisible != value)
                {
                    m_IsNextButtonVisible = value;
                    NotifyPropertyChanged(IsNextButtonVisibleChangedArgs);
                }
            }
        }
        public bool IsPreviousButtonVisible
        {
            get { return m_IsPreviousButtonVisible; }
            set
            {
                if (m_IsPreviousButtonVisible != value)
                {
                    m_IsPreviousButtonVisible = value;
                    NotifyPropertyChanged(IsPreviousButtonVisibleChangedArgs);
                }
            }
        }
        public bool IsCheckConnectionButtonVisible
        {
            get { return m_IsCheckConnectionButtonVisible; }
            set
            {
                if (m_IsCheckConnectionButtonVisible != value)
                {
                    m_IsCheckConnectionButtonVisible = value;
                    NotifyPropertyChanged(IsCheckConnectionButtonVisibleChangedArgs);
                }
            }
        }
        public bool IsPublishButtonVisible
        {
            get { return m_IsPublishButtonVisible; }
            set
            {
                if (m_IsPublishButtonVisible != value)
                {
                    m_IsPublishButtonVisible = value;
                    NotifyPropertyChanged(IsPublishButtonVisibleChangedArgs);
                }
            }
        }
        public bool IsCancelButtonEnabled
        {
            get { return m_IsCancelButtonEnabled; }
            set
            {
                if (m_IsCancelButtonEnabled != value)
                {
                    m_IsCancelButtonEnabled = value;
                    NotifyPropertyChanged(IsCancelButtonEnabledChangedArgs);
                }
            }
        }
        public bool IsViewResultButtonVisible
        {
            get { return m_IsViewResultButtonVisible; }
            set
            {
                if (m_IsViewResultButtonVisible != value)
                {
                    m_IsViewResultButtonVisible = value;
                    NotifyPropertyChanged(IsViewResultButtonVisibleChangedArgs);
                }
            }
        }
        /// <summary>
        /// The setter goes through the virtual SetCanNavigate rather than writing the field, so an
        /// override of SetCanNavigate also runs when IsEnabled is assigned. The getter reads the
        /// field directly and does not call GetCanNavigate.
        /// </summary>
        public bool IsEnabled
        {
            get { return m_IsEnabled; }
            set
            {
                SetCanNavigate(value);
            }
        }
        /// <summary>
        /// Appends without any null or duplicate check, so the same page can be added more than
        /// once.
        /// </summary>
        protected void AddPublishedFile(Wizard.WizardPage a)
        {
            m_CancelledFunctions.Add(a);
        }
        public void SetStatusMessage(string a)
        {
        }
        /// <summary>
        /// Empty virtual hooks: the base class does nothing, and a subclass overrides them to react
        /// to activation, publish-state changes or header changes.
        /// </summary>
        internal virtual void OnActivated()
        {
        }
        internal virtual void OnPublishStateChanged(bool a)
        {
        }
        protected virtual void OnHeaderChanged(string a)
        {
        }
        /// <summary>
        /// Runs once before any instance is created or any static member is used, so every args
        /// field is set before the first setter can raise a notification.
        /// </summary>
        static WizardPage()
        {
            // Loads the three shared strings by numeric resource id from Bootstrapper.
            LabelText = Bootstrapper.GetResource(432220);
            MessageText = Bootstrapper.GetResource(432238);
            HintText = Bootstrapper.GetResource(432256);
            // Builds each args field from a lambda that picks the matching property, so that
            // property, not a literal name string, is the input for each notification.
            IsCurrentPageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsCurrentPage);
            IsPublishingChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsPublishing);
            IsInAsyncOperationChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsInAsyncOperation);
            FtpFinishedSuccessfullyChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.FtpPublicationFinishedSuccessfully);
            FtpCanceledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.FtpPublicationCanceled);
            FtpCancellingChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.FtpPublicationCancelling);
            FtpFailedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.FtpPublicationFailed);
            NeedsRefreshChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.NeedsRefresh);
            IsCancelButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsCancelButtonVisible);
            IsNextButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsNextButtonVisible);
            IsPreviousButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsPreviousButtonVisible);
            IsCheckConnectionButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsCheckConnectionButtonVisible);
            IsPublishButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsPublishButtonVisible);
            IsCancelButtonEnabledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsCancelButtonEnabled);
            IsViewResultButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsViewResultButtonVisible);
            IsEnabledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<WizardPage>(p => p.IsEnabled);
        }
    }
}

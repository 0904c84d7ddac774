/*
 * Holds the state that a web notices view binds to: unread and total counts, empty-result flags,
 * status flags, a search query, the selected item, commands, and a list of per-notice view models
 * with a filtered ListCollectionView over it. Change notification uses static
 * PropertyChangedEventArgs built once per property. An account manager comes in through the
 * constructor and is kept for the object's lifetime. A single WebNoticeApi is shared across all
 * instances. Property-change and dispose handling pass straight through to the base class.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using System.Windows.Input;
using AccountManagement;
using App.Downloads2;
using App.Expressions;
using Collections.AddedItems;
using Collections.RemovedItems;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.WebNotices.Data;
using Notifications;
using WebNoticeViews;

#endregion

namespace WebNoticesUi
{
    /// <summary>
    /// Derives from CommandBindingHostBase, which supplies the AddCommandBindings,
    /// onPropertyChanged and onDispose hooks that this class overrides.
    /// </summary>
    internal class WebNoticesViewModel : CommandBindingHostBase
    {
        #region fields

        /// <summary>
        /// Assigned only in the constructor and readonly, so the account manager cannot be replaced
        /// once the object exists.
        /// </summary>
        private readonly IAccountManager accountManager;

        /// <summary>
        /// Static, so one WebNoticeApi is created when the type is initialized and every
        /// WebNoticesViewModel uses that same instance.
        /// </summary>
        private static readonly WebNoticeApi webNoticeApi = new WebNoticeApi();

        /// <summary>
        /// Each args object is built once per type from a lambda that selects the property.
        /// Renaming the property without updating the lambda therefore fails to compile instead of
        /// leaving a stale name.
        /// </summary>
        public static readonly PropertyChangedEventArgs UnreadCountChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.UnreadCount);

        public static readonly PropertyChangedEventArgs CountChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.Count);

        public static readonly PropertyChangedEventArgs NothingFoundChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.NothingFound);

        public static readonly PropertyChangedEventArgs NoNoticesChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.NoNotices);

        public static readonly PropertyChangedEventArgs ShowUpdateAvailableBalloonChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.ShowUpdateAvailableBalloon);

        public static readonly PropertyChangedEventArgs UpdateAvailableBalloonVmChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.UpdateAvailableBalloonVM);

        public static readonly PropertyChangedEventArgs SearchQueryChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.SearchQuery);

        string searchQuery;

        WebNoticeViewModel selectedVm;

        public static readonly PropertyChangedEventArgs SelectedVmChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.SelectedVm);

        public static readonly PropertyChangedEventArgs IsInfoStatusChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.IsInfoStatus);

        public static readonly PropertyChangedEventArgs IsWarningStatusChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.IsWarningStatus);

        public static readonly PropertyChangedEventArgs IsUrgentStatusChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.IsUrgentStatus);

        private IDisposable subscription;

        public static readonly PropertyChangedEventArgs IsRefreshingChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.IsRefreshing);

        private bool isRefreshing;

        private IDisposable refreshSubscription;

        public static readonly PropertyChangedEventArgs IsFailedChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<WebNoticesViewModel>(_ => _.IsFailed);

        bool isFailed;

        object syncRoot;

        List<WebNoticeViewModel>
            vmList;

        ObservableCollection<WebNoticeViewModel> vms;

        System.Windows.Data.
            ListCollectionView foundWebNoticeVms;

        ICommand showWebNoticesManagerCommand;

        ICommand apiCommand;

        ICommand refreshCommand;
        #endregion

        #region properties
        /// <summary>
        /// Counts and status flags have private setters, so bindings can read them but only this
        /// class writes them. ShowUpdateAvailableBalloon, SearchQuery, SelectedVm, IsRefreshing and
        /// IsFailed have public setters and accept writes from outside, such as two-way bindings.
        /// </summary>
        public int UnreadCount { get; private set; }

        public int Count { get; private set; }

        public bool NothingFound { get; private set; }

        public bool NoNotices { get; private set; }

        public bool ShowUpdateAvailableBalloon { get; set; }

        public DownloadViewModel UpdateAvailableBalloonVM { get; private set; }

        public string SearchQuery { get; set; }

        /// <summary>
        /// Returns the field itself, not a copy, so a caller that adds or removes items changes the
        /// collection this object holds.
        /// </summary>
        public ObservableCollection<WebNoticeViewModel> GetVms()
        {
            return vms;
        }

        /// <summary>
        /// Replaces only the reference and raises no change notification, so anything bound to the
        /// old collection keeps showing it.
        /// </summary>
        void SetVms(ObservableCollection<WebNoticeViewModel> value)
        {
             vms = value;
        }

        /// <summary>
        /// ListCollectionView wraps a list and adds filtering and sorting. Its Filter takes a
        /// Predicate&lt;object&gt;, and its CustomSort takes a non-generic IComparer.
        /// </summary>
        public ListCollectionView FoundWebNoticeVms { get; private set; }

        public ICommand ShowWebNoticesManagerCommand { get; private set; }

        public ICommand Api { get; private set; }

        public ICommand RefreshCommand { get; private set; }

        public WebNoticeViewModel SelectedVm { get; set; }

        public bool IsInfoStatus { get; private set; }

        public bool IsWarningStatus { get; private set; }

        public bool IsUrgentStatus { get; private set; }

        public bool IsUpdateAvailableNoticeVisible { get; private set; }

        public bool IsRefreshing { get; set; }

        public bool IsFailed { get; set; }
        #endregion

        /// <summary>
        /// True when ShortTitle is neither null nor empty. For example, "" gives false and " "
        /// gives true, because whitespace counts as content. A null notice throws
        /// NullReferenceException when ShortTitle is read.
        /// </summary>
        bool HasTitle(NoticeBase a)
        {
            return string.IsNullOrEmpty(a.ShortTitle) ==
                   false;
        }

        /// <summary>
        /// Applies the same test as HasTitle, so both return the same result for every input.
        /// </summary>
        bool HasNonEmptyTitle(NoticeBase a)
        {
            return string.IsNullOrEmpty(a.ShortTitle) == false;
        }

        /// <summary>
        /// Only stores the account manager. Collections, commands and counts stay at their defaults
        /// (null, 0, false) after construction.
        /// </summary>
        public WebNoticesViewModel(IAccountManager a)
        {
            this.accountManager = a;
        }

        public override void AddCommandBindings(
            CommandBindingCollection a)
        {
        }

        void OnShowExecuted(object a, ExecutedRoutedEventArgs b)
        {
        }

        void OnHideExecuted(object a,
            ExecutedRoutedEventArgs b)
        {
        }

        void OnOpenSelectedExecuted(object a,
            ExecutedRoutedEventArgs b)
        {
        }

        void OnShowManager(object a, EventArgs b)
        {
        }

        void OnItemsAdded(object a,
            ItemsAddedEventArgs b)
        {
        }

        void OnItemsRemoved(object a,
            ItemsRemovedEventArgs b)
        {
        }

        void AddNotices(IEnumerable<NoticeBase> webNotices)
        {
        }

        void UpdateStatus(NoticeBase a)
        {
        }

        void UpdateNotices(params NoticeBase[]
            webNotices)
        {
        }

        void UpdateLabels(NoticeBase a)
        {
        }

        void OnVmPropertyChanged(object a, PropertyChangedEventArgs b)
        {
        }

        /// <summary>
        /// Forwards the same args object to the base, so listeners receive exactly the instance
        /// that was passed in.
        /// </summary>
        protected override void onPropertyChanged(PropertyChangedEventArgs a)
        {
            base.onPropertyChanged(a);
        }

        /// <summary>
        /// On an instance method, Synchronized locks on this for the whole call. Two threads
        /// calling Refresh on one instance therefore run one after the other, and any other code
        /// that locks on this instance waits for it. The optional parameters give the method an
        /// (object, EventArgs) event-handler shape while still allowing a plain Refresh() call.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        void Refresh(object a = null, EventArgs b = null)
        {
        }

        /// <summary>
        /// Passes the disposing flag through unchanged, so the base class decides what to release.
        /// </summary>
        protected override void onDispose(bool a)
        {
            base.onDispose(a);
        }

        bool IsVmIncluded(WebNoticeViewModel a)
        {
            return true;
        }

        static int GetFirstSortKey(WebNoticeViewModel a)
        {
            return 0;
        }

        static int GetSecondSortKey(WebNoticeViewModel a)
        {
            return 0;
        }

        bool MatchesFirstFilter(WebNoticeViewModel a)
        {
            return true;
        }

        bool MatchesSecondFilter(WebNoticeViewModel a)
        {
            return true;
        }

        static int GetThirdSortKey(WebNoticeViewModel a)
        {
            return 0;
        }

        bool MatchesThirdFilter(WebNoticeViewModel a)
        {
            return true;
        }

        bool MatchesFourthFilter(WebNoticeViewModel a)
        {
            return true;
        }

        static int GetFourthSortKey(WebNoticeViewModel a)
        {
            return 0;
        }

        void RequestFirstAlert(Action<bool> x)
        {
        }

        void RequestFirstNationalAlert(Action<bool> x)
        {
        }

        void SetFirstAlert(bool a)
        {
        }

        void RequestSecondAlert(Action<bool> x)
        {
        }

        void RequestSecondNationalAlert(Action<bool> x)
        {
        }

        void SetSecondAlert(bool a)
        {
        }

        /// <summary>
        /// Takes object rather than WebNoticeViewModel because that is the signature
        /// ListCollectionView.Filter expects. Returning true keeps an item in the view.
        /// </summary>
        bool FilterFoundVm(object a)
        {
            return true;
        }

        void UpdateCounts()
        {
        }

        static NoticeBase GetNotice(WebNoticeViewModel a)
        {
            return null;
        }

        bool IsVmShown(WebNoticeViewModel a)
        {
            return true;
        }

        /// <summary>
        /// Non-generic because ListCollectionView.CustomSort takes an IComparer over object. A
        /// negative, zero or positive result places a before, level with or after b.
        /// </summary>
        private class NoticeComparer : IComparer
        {
            public int Compare(object a, object b)
            {
                return 0;
            }
        }
    }
}

/*
 * A single shared navigator that swaps the active page session and runs registered transition
 * hooks around each swap. NavigateTo first runs the before handlers that match the old and new
 * page types, then disposes the outgoing session, then looks the target up in the page dictionary.
 * After that it runs the matching after handlers, makes the found session current, and, only when
 * the target was found, records its type as the static default page and raises PageChanged. GoBack
 * reads that recorded type to choose between the login page and the transcoder list.
 */
using App.Lifecycle;
using PublisherShell;
using ViewSwitching;
using System;
using System.Collections.Generic;

namespace PageNavigation
{
    internal class NavigationService
    {
        /// <summary>
        /// Pairs a view with a MainWindowViewModel. Type is not set by the constructor, yet
        /// NavigateTo reads it as the previous page type. Dispose calls View.Dispose, so View must
        /// be non-null by then.
        /// </summary>
        public class PageSession : IDisposable
        {
            private MainWindowViewModel context;

            public IActivatable View { get; set; }
            public Options3.ApplyOptionsInfo Type { get; set; }

            public PageSession(IActivatable p_Page, MainWindowViewModel p_Context)
            {
                View = p_Page;
                context = p_Context;
            }

            public MainWindowViewModel GetContext()
            {
                return context;
            }

            public void SetContext(MainWindowViewModel value)
            {
                context = value;
            }

            public void Dispose()
            {
                View.Dispose();
            }
        }

        /// <summary>
        /// A hook rule keyed by source and destination page types, where Wildcard on either side
        /// matches any type. Its handlers can only be supplied through the constructor, because
        /// both setters are private.
        /// </summary>
        public class PageTransition
        {
            private Action<PageTransition> beforeClosing;
            private Action<PageTransition> afterClosing;

            public Options3.ApplyOptionsInfo From { get; private set; }
            public Options3.ApplyOptionsInfo To { get; private set; }

            public Action<PageTransition> GetBeforeHandler()
            {
                return beforeClosing;
            }

            private void SetBeforeHandler(Action<PageTransition> value)
            {
                beforeClosing = value;
            }

            public Action<PageTransition> GetAfterHandler()
            {
                return afterClosing;
            }

            private void SetAfterHandler(Action<PageTransition> value)
            {
                afterClosing = value;
            }

            public PageTransition(Options3.ApplyOptionsInfo from, Options3.ApplyOptionsInfo to, Action<PageTransition> beforeHandler, Action<PageTransition> afterHandler)
            {
                From = from;
                To = to;

                SetBeforeHandler(beforeHandler);
                SetAfterHandler(afterHandler);
            }

            /// <summary>
            /// NavigateTo uses this for the before pass. With From = Wildcard and To = Login, the
            /// pair (TranscoderList, Login) matches, but (Login, TranscoderList) does not.
            /// </summary>
            public bool IsValidTransition(Options3.ApplyOptionsInfo p_From, Options3.ApplyOptionsInfo p_To)
            {
                return (From == Options3.ApplyOptionsInfo.Wildcard || From == p_From) && (To == Options3.ApplyOptionsInfo.Wildcard || To == p_To);
            }

            /// <summary>
            /// Same test as IsValidTransition; NavigateTo uses this one for the after pass.
            /// </summary>
            public bool CanTransition(Options3.ApplyOptionsInfo p_From, Options3.ApplyOptionsInfo p_To)
            {
                return (From == Options3.ApplyOptionsInfo.Wildcard || From == p_From) && (To == Options3.ApplyOptionsInfo.Wildcard || To == p_To);
            }
        }

        public event EventHandler PageChanged;

        /// <summary>
        /// The constructor is private, so this is the only instance.
        /// </summary>
        public readonly static NavigationService Current = new NavigationService();

        /// <summary>
        /// Static and nullable. While it is unset, GetDefaultPageType returns the enum's zero
        /// value.
        /// </summary>
        private static Options3.ApplyOptionsInfo? defaultPageType;

        private readonly IDictionary<Options3.ApplyOptionsInfo, PageSession> pages;
        private readonly List<PageTransition> transitions;

        private ISwitchableView PagePresenter
        {
            get
            {
                // Throws NullReferenceException when there is no current page, and returns null
                // when the view does not implement ISwitchableView.
                return CurrentPage.View as ISwitchableView;
            }
        }

        public PageSession CurrentPage { get; private set; }

        public static Options3.ApplyOptionsInfo GetDefaultPageType()
        {
            return defaultPageType.GetValueOrDefault();
        }

        public static void SetDefaultPageType(Options3.ApplyOptionsInfo value)
        {
            defaultPageType = value;
        }

        private NavigationService()
        {
            pages = new Dictionary<Options3.ApplyOptionsInfo, PageSession>();
            transitions = new List<PageTransition>();
        }

        private PageSession FindPage(Options3.ApplyOptionsInfo t)
        {
            try
            {
                // The dictionary indexer throws for a missing key; the catch turns that, or any
                // other exception, into null.
                return pages[t];
            }
            catch
            {
                return null;
            }
        }

        public void NavigateTo(Options3.ApplyOptionsInfo p_PageType, object data)
        {
            // Captured before the outgoing page is disposed or replaced. On the first navigation
            // it is null, so neither hook pass runs.
            Options3.ApplyOptionsInfo? previousPageType = CurrentPage != null ? (Options3.ApplyOptionsInfo?)CurrentPage.Type : null;
            Options3.ApplyOptionsInfo pageType = p_PageType;

            transitions.ForEach(delegate(PageTransition trans)
            {
                if (previousPageType.HasValue && trans.IsValidTransition(previousPageType.Value, pageType))
                {
                    // The handler is invoked without a null check, so a transition built with a
                    // null before handler throws here.
                    trans.GetBeforeHandler()(trans);
                }
            });

            if (CurrentPage != null)
            {
                // The outgoing session is disposed before the new page is looked up, and
                // CurrentPage still points to it until the assignment below.
                CurrentPage.Dispose();
            }

            PageSession P = FindPage(p_PageType);

            transitions.ForEach(delegate(PageTransition trans)
           {
               if (previousPageType.HasValue && trans.CanTransition(previousPageType.Value, pageType))
               {
                   trans.GetAfterHandler()(trans);
               }
           });

            // This is assigned even when the lookup failed. An unknown type leaves no current
            // page, so the next navigation runs no hooks.
            CurrentPage = P;

            if (P != null)
            {
                SetDefaultPageType(p_PageType);

                if (PageChanged != null)
                {
                    PageChanged(this, new EventArgs());
                }
            }
        }

        public void GoBack()
        {
            // When the recorded page is the transcoder list, this goes back to login; any other
            // recorded value leads to the transcoder list.
            if (GetDefaultPageType() == Options3.ApplyOptionsInfo.TranscoderList)
            {
                NavigateTo(Options3.ApplyOptionsInfo.Login, null);
            }
            else
            {
                NavigateTo(Options3.ApplyOptionsInfo.TranscoderList, null);
            }
        }
    }
}

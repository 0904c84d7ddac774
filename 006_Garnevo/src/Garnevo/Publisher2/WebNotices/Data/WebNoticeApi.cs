using System;
using System.Windows.Input;
using Autofac;
using Garnevo.Features.BinaryNoticeExecution.UIFacade;
using Garnevo.Publisher2.Shared.WebNoticeLib;
using Garnevo.Publisher2.IO.Accessor;
using Garnevo.Publisher2.WebNotices.Data.Facade;

namespace Garnevo.Publisher2.WebNotices.Data
{
    /// <summary>
    /// RoutedCommand used to call API from web notices.
    /// </summary>
    /// <seealso cref="System.Windows.Input.RoutedCommand" />
    public class WebNoticeApi : RoutedCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebNoticeApi"/> class.
        /// </summary>
        public WebNoticeApi()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebNoticeApi"/> class.
        /// </summary>
        /// <param name="name">The name of the command.</param>
        /// <param name="ownerType">Type of the owner.</param>
        public WebNoticeApi(string name, Type ownerType)
        {
        }

        /// <summary>
        /// Gets the number of days left.
        /// </summary>
        /// <value>
        /// The number of days left.
        /// </value>
        public int DaysLeft
        {
            get
            {
                // Every property read opens its own lifetime scope and data accessor and disposes
                // both before returning. Reading several figures therefore costs several separate
                // database accesses, and no value is cached between reads.
                using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
                {
                    DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                    using (dataAccessor.Open())
                    {
                        // The statistics are computed for the current session's user and this
                        // machine, inside the opened data accessor.
                        NoticeStatistics statistics = new NoticeStatistics(lifetimeScope.Resolve<AppContainer>().Database);
                        // The machine id is a long but NoticeStatistics takes an int. The cast
                        // keeps only the low 32 bits, and a missing id is passed on as null. The
                        // same conversion is repeated in each statistics property.
                        long? machineId = Licensing.MachineAuthentication.MachineId;
                        return statistics.DaysLeft(lifetimeScope.Resolve<UserSession>().GetUserId(), (machineId == null) ? (int?)null : (int)machineId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of publications the user should read.
        /// </summary>
        /// <value>
        /// The number of publications the user should read.
        /// </value>
        public int PublWillRead
        {
            get
            {
                using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
                {
                    DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                    using (dataAccessor.Open())
                    {
                        NoticeStatistics statistics = new NoticeStatistics(lifetimeScope.Resolve<AppContainer>().Database);
                        long? machineId = Licensing.MachineAuthentication.MachineId;
                        return statistics.PublWillRead(lifetimeScope.Resolve<UserSession>().GetUserId(), (machineId == null) ? (int?)null : (int)machineId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of publications the user will probably have to delete.
        /// </summary>
        /// <value>
        /// The number of publications the user will probably have to delete.
        /// </value>
        public int PublWillDelete
        {
            get
            {
                using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
                {
                    DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                    using (dataAccessor.Open())
                    {
                        NoticeStatistics statistics = new NoticeStatistics(lifetimeScope.Resolve<AppContainer>().Database);
                        long? machineId = Licensing.MachineAuthentication.MachineId;
                        return statistics.PublWillDelete(lifetimeScope.Resolve<UserSession>().GetUserId(), (machineId == null) ? (int?)null : (int)machineId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of days since the user last opened Publisher.
        /// </summary>
        /// <value>
        /// The number of days the user last opened Publisher.
        /// </value>
        public int DaysAgo
        {
            get
            {
                using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
                {
                    DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                    using (dataAccessor.Open())
                    {
                        NoticeStatistics statistics = new NoticeStatistics(lifetimeScope.Resolve<AppContainer>().Database);
                        long? machineId = Licensing.MachineAuthentication.MachineId;
                        return statistics.DaysAgo(lifetimeScope.Resolve<UserSession>().GetUserId(), (machineId == null) ? (int?)null : (int)machineId.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Executes the binary notice command.
        /// </summary>
        /// <param name="id">The current notice identifier.</param>
        /// <param name="entryPoint">The entry point used by the binary function.</param>
        /// <param name="data">Any data that should be passed through the DataContext to the binary function.</param>
        /// <returns>0 if no error.</returns>
        public int ExecuteBinaryNotice(string id, string entryPoint, string data)
        {
            using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
            {
                DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                using (dataAccessor.Open())
                {
                    // This command object is passed in the request, so the binary notice can call
                    // back into these members while it runs. The result of the executor is
                    // returned unchanged to the web notice.
                    return new BinaryNoticeFacade(AppContainer.Root, lifetimeScope.Resolve<BuyWindowFacade>()).Executor.Execute(new BinaryNoticeRequest(id, entryPoint, this, data));
                }
            }
        }

        /// <summary>
        /// Shows the modal window used to buy additional pages.
        /// </summary>
        /// <param name="tab">The display tab.</param>
        /// <param name="daysCount">The days count.</param>
        /// <param name="editionsId">The editions identifier.</param>
        /// <returns>0 if no error.</returns>
        public int ShowBuyWindow(int tab, int? daysCount, int[] editionsId)
        {
            using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
            {
                DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                using (dataAccessor.Open())
                {
                    // The data accessor stays open while the modal window is shown. It is only
                    // released after the window call returns.
                    return new BuyWindowFacade().ShowBuyWindow(tab, daysCount, editionsId);
                }
            }
        }

        /// <summary>
        /// Shows the modal window used to buy additional pages.
        /// </summary>
        /// <param name="tab">The display tab.</param>
        /// <returns>0 if no error.</returns>
        public int ShowBuyWindow(int tab)
        {
            using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
            {
                DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                using (dataAccessor.Open())
                {
                    return new BuyWindowFacade().ShowBuyWindow(tab);
                }
            }
        }

        /// <summary>
        /// Shows in a browser window the web page pointed by the given URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>
        /// 0 if no error.
        /// </returns>
        public int ShowInBrowser(string url)
        {
            using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
            {
                DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                using (dataAccessor.Open())
                {
                    // A null url returns -1 without calling the facade. Any other string,
                    // including an empty one, is handed to ShowInBrowser as is.
                    if (url == null)
                    {
                        return -1;
                    }
                    return new BuyWindowFacade().ShowInBrowser(url);
                }
            }
        }

        /// <summary>
        /// Shows in Publisher the manager window.
        /// </summary>
        /// <returns>0 if no error.</returns>
        public int ShowPublManager()
        {
            using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
            {
                DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                using (dataAccessor.Open())
                {
                    return new BuyWindowFacade().ShowPublManager();
                }
            }
        }

        /// <summary>
        /// Process the command passed by the url query string.<br />
        /// The url is the one associated to the web notice display.
        /// </summary>
        /// <param name="queryString">The query string.</param>
        /// <returns>
        /// 0 if no error.
        /// </returns>
        public int ProcessQueryString(string queryString)
        {
            using (ILifetimeScope lifetimeScope = AppContainer.BeginScope(AppContainer.Root, UserSession.Current.ScopeTag))
            {
                DataAccessor dataAccessor = lifetimeScope.Resolve<DataAccessor>();
                using (dataAccessor.Open())
                {
                    // A null query string returns -1.
                    if (queryString == null)
                    {
                        return -1;
                    }
                    // Splits into at most two pieces, so every '-' after the first stays inside
                    // parts[1] for the tab 2 handler. For example, "2-30-5-7" gives parts "2" and
                    // "30-5-7".
                    string[] parts = queryString.Split(new char[]
                    {
                        '-'
                    }, 2, StringSplitOptions.RemoveEmptyEntries);
                    // A query with no '-', or with nothing on one side of it, returns -1 before
                    // any window opens.
                    if (parts.Length != 2)
                    {
                        return -1;
                    }
                    int tab;
                    // The tab must be an integer. Text such as "x-30" returns -1.
                    if (!int.TryParse(parts[0], out tab))
                    {
                        return -1;
                    }
                    // Maps the leading query number to a buy window tab. Query tab 0 opens window
                    // tab 0, query tab 1 opens window tab 2, and query tab 2 opens window tab 1
                    // with the remaining text parsed. Any other number returns -1.
                    Func<string, int> func = delegate(string value)
                    {
                        if (tab == 0)
                        {
                            return new BuyWindowFacade().ShowBuyWindow(0, null, null);
                        }
                        if (tab == 1)
                        {
                            return new BuyWindowFacade().ShowBuyWindow(2, null, null);
                        }
                        if (tab != 2)
                        {
                            return -1;
                        }
                        // For tab 2, the first number after the tab is the days count, and any
                        // further dash-separated numbers are edition identifiers. For example,
                        // "30-5-7" opens ShowBuyWindow(1, 30, [5, 7]), and "30" alone opens
                        // ShowBuyWindow(1, 30, null).
                        if (value.IndexOf('-') >= 0)
                        {
                            string[] array = value.Split(new char[]
                            {
                                '-'
                            });
                            if (array.Length <= 1)
                            {
                                return -1;
                            }
                            int[] array2 = new int[array.Length - 1];
                            for (int i = 1; i < array.Length; i++)
                            {
                                // int.Parse throws on a non-numeric or empty piece, such as the
                                // empty piece from "30--5". That exception leaves the method
                                // instead of returning -1.
                                array2[i - 1] = int.Parse(array[i]);
                            }
                            value = array[0];
                            return new BuyWindowFacade().ShowBuyWindow(1, (value == null) ? null : new int?(int.Parse(value)), array2);
                        }
                        return new BuyWindowFacade().ShowBuyWindow(1, (value == null) ? null : new int?(int.Parse(value)), null);
                    };
                    // Only the text after the first '-' reaches the handler. It is never null
                    // after a successful split, so this check does not change the result.
                    string text = parts[1];
                    if (text == null)
                    {
                        return -1;
                    }
                    return func(text);
                }
            }
        }
    }
}

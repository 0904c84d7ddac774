// Plain stand-ins of the web-notice (advertising) service and of the sign-in service: see README.
using Autofac;

namespace Garnevo.Publisher2.Shared.WebNoticeLib
{
    /// <summary>
    /// The container the web notices resolve their services from: Root is the program's container
    /// (set at start), and each call of the notice API works in a scope of it tagged with the user
    /// session.
    /// </summary>
    internal class AppContainer
    {
        private readonly NoticeDatabase database = new NoticeDatabase();

        public static ILifetimeScope Root { get; set; }

        public static ILifetimeScope BeginScope(ILifetimeScope root, object tag)
        {
            return root.BeginLifetimeScope(tag);
        }

        /// <summary>
        /// The store of the web-notice figures.
        /// </summary>
        public NoticeDatabase Database
        {
            get { return database; }
        }
    }

    /// <summary>
    /// The session of the user the web notices are shown to. A plain stand-in of the sign-in
    /// service: nobody is signed in, so the user id is 0.
    /// </summary>
    internal class UserSession
    {
        private static readonly UserSession current = new UserSession();

        public static UserSession Current
        {
            get { return current; }
        }

        /// <summary>
        /// The tag of the lifetime scopes opened for this session.
        /// </summary>
        public object ScopeTag
        {
            get { return this; }
        }

        public int GetUserId()
        {
            return 0;
        }
    }

    /// <summary>
    /// The store that the notice server's figures would be kept in. A plain stand-in of the
    /// web-notice (advertising) service: it holds no figures.
    /// </summary>
    internal class NoticeDatabase
    {
    }

    /// <summary>
    /// The figures a web notice shows the user (days left, publications to read or delete, days
    /// since Publisher was last opened). A plain stand-in of the web-notice service: the store holds
    /// no figures, so each is 0.
    /// </summary>
    internal class NoticeStatistics
    {
        private readonly NoticeDatabase database;

        public NoticeStatistics(NoticeDatabase database)
        {
            this.database = database;
        }

        public int DaysLeft(int userId, int? machineId)
        {
            return 0;
        }

        public int PublWillRead(int userId, int? machineId)
        {
            return 0;
        }

        public int PublWillDelete(int userId, int? machineId)
        {
            return 0;
        }

        public int DaysAgo(int userId, int? machineId)
        {
            return 0;
        }
    }
}

namespace PageTimerHost
{
    using System.Threading;
    using Configuration.ListNodes;
    using Discovery.Search;

    /// <summary>
    /// Search filter that accepts every property and keeps a periodic background timer running.
    /// </summary>
    /// <seealso cref="Discovery.Search.DiscoverySearchFilter" />
    internal class PageTimerWorker : DiscoverySearchFilter
    {
        #region Fields (2)

        /// <summary>
        /// The static field keeps the timer referenced for the life of the AppDomain. A
        /// System.Threading.Timer with no remaining reference can be garbage collected and stop
        /// firing.
        /// </summary>
        private static Timer attrPublicationTimer;

        /// <summary>
        /// Static field initializers run before the static constructor body, so this delegate is
        /// already assigned when the timer is created.
        /// </summary>
        private static readonly TimerCallback TimerExpired = OnAttributePublicationTimerElapsed;

        #endregion

        #region Methods (3)

        #region Public methods

        /// <summary>
        /// Determines whether the specified property matches.
        /// </summary>
        /// <param name="key">The property.</param>
        /// <returns>Always <c>true</c>.</returns>
        public override bool IsMatch(StringListProperty key)
        {
            // Every property is accepted, including null, so this filter never narrows a search.
            return true;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Initializes the <see cref="PageTimerWorker"/> class.
        /// </summary>
        static PageTimerWorker()
        {
            // 287000 ms is 4 min 47 s, slightly under five minutes. The same value serves as both
            // the initial delay and the period.
            const int msAttrPublicationInterval = 287000;

            // The timer starts the first time the type is used, and ticks run on thread-pool
            // threads.
            attrPublicationTimer = new Timer(TimerExpired,
                state: null,
                msAttrPublicationInterval,
                msAttrPublicationInterval);
        }

        /// <summary>
        /// Handler method for the <see cref="attrPublicationTimer" /> elapsed event.
        /// </summary>
        /// <param name="state">Information about the elapsed state.</param>
        private static void OnAttributePublicationTimerElapsed(object state)
        {
        }

        #endregion Private methods

        #endregion Methods
    }
}

namespace Licensing.Client
{
    /// <summary>
    /// A client of the licensing web service; each kind says how often and how long it retries and
    /// what it does when the service state changes.
    /// </summary>
    internal abstract class LicensedServiceBase
    {
        public virtual uint GetRetryDelay()
        {
            return 0;
        }

        public virtual uint GetMaxRetries()
        {
            return 0;
        }

        protected abstract void OnStateChanged(object state);
    }
}

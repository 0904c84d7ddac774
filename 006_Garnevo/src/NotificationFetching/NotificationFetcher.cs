/*
 * Subclasses the licensed service base with a state-change handler that takes no action.
 */
namespace NotificationFetching
{
    using Licensing.Client;
    
    internal class NotificationFetcher : LicensedServiceBase
    {
        protected override void OnStateChanged(object state)
        {
            
        }
    }
}

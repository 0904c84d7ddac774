/*
 * Report context that reacts to the host project. When the ServiceLocator check for IHostProject
 * passes at construction it calls OnProjectAvailable at once. Otherwise it registers a handler
 * that passes every later service registration to OnServiceRegistered.
 */
namespace ___codefort
{
    internal partial class ServiceRegistrationHost : ReportContext, GlobalSettingsBase
    {
        public ServiceRegistrationHost()
        {
            if (ServiceLocator.__n39c9b6acaa4f9c3db10490a7<IHostProject>())
            {
                nab();
            }
            else

                ServiceLocator.__n1260616632927202973d6cf5(new ServiceLocator.ServiceRegisteredHandler(naa));


        }

        private void naa(System.Type serviceType, object service)
        {
            OnServiceRegistered(serviceType, service);
        }

        private void nab()
        {
            OnProjectAvailable();
        }
    }

}

/*
 * On construction registers a ServiceLocator registration handler and, if AppState is already
 * registered, calls OnProjectAvailable at once, so an earlier registration is handled too.
 */
using ___codefort;
internal partial class ProjectServiceRegistrar : ReportContext, CatalogBase
{
    public ProjectServiceRegistrar()
    {
        ServiceLocator.AddRegistrationHandler(new ServiceLocator.ServiceRegistrationHandler(OnServiceRegistered));

        if (ServiceLocator.IsRegistered<AppState>())
            OnProjectAvailable();
    }
}

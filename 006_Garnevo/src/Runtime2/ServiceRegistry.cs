using ___codefort;

namespace Runtime2
{
    /// <summary>
    /// The start's access to the service registry (ServiceLocator holds it).
    /// </summary>
    internal static class ServiceRegistry
    {
        /// <summary>
        /// Registers the service instance under T.
        /// </summary>
        public static void Register<T>(T service)
        {
            ServiceLocator.Register(service);
        }

        /// <summary>
        /// Releases every registered service.
        /// </summary>
        public static void ReleaseAll()
        {
            ServiceLocator.ReleaseAll();
        }
    }
}

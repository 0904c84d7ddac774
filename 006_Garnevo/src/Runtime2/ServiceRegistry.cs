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
        public static void ANXkoKdcSBK<T>(T service)
        {
            ServiceLocator.Register(service);
        }

        /// <summary>
        /// Releases every registered service.
        /// </summary>
        public static void WWBkoLrBxV9()
        {
            ServiceLocator.ReleaseAll();
        }
    }
}

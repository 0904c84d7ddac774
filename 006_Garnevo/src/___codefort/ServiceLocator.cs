using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;

namespace ___codefort
{
    /// <summary>
    /// The program's registry of shared services: one instance per service type, registered while
    /// the program runs and released when it ends. Handlers hear of each registration.
    /// </summary>
    internal static class ServiceLocator
    {
        public delegate void ServiceRegistrationHandler(Type serviceType, object service);

        public delegate void ServiceRegisteredHandler(Type serviceType, object service);

        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private static readonly List<ServiceRegistrationHandler> handlers = new List<ServiceRegistrationHandler>();
        private static readonly IServiceLocator current = new RegistryServiceLocator();

        static ServiceLocator()
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => current);
        }

        /// <summary>
        /// The registry as a CommonServiceLocator locator.
        /// </summary>
        public static IServiceLocator Current
        {
            get { return current; }
        }

        public static void Register<T>(T service)
        {
            ServiceRegistrationHandler[] toCall;
            lock (services)
            {
                services[typeof(T)] = service;
                toCall = handlers.ToArray();
            }
            foreach (var handler in toCall)
                handler(typeof(T), service);
        }

        public static bool IsRegistered<T>()
        {
            lock (services)
                return services.ContainsKey(typeof(T));
        }

        public static T Resolve<T>()
        {
            lock (services)
            {
                object service;
                return services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
            }
        }

        public static T Get<T>()
        {
            return Resolve<T>();
        }

        public static T GetCurrentInstance<T>()
        {
            return Resolve<T>();
        }

        public static bool HasCurrentInstance<T>()
        {
            return IsRegistered<T>();
        }

        /// <summary>
        /// Forgets the service of that type (a project that is closed).
        /// </summary>
        public static void Unregister<T>()
        {
            lock (services)
                services.Remove(typeof(T));
        }

        public static void AddRegistrationHandler(ServiceRegistrationHandler handler)
        {
            lock (services)
                handlers.Add(handler);
        }

        /// <summary>
        /// Forgets every service, disposing those that are disposable.
        /// </summary>
        public static void ReleaseAll()
        {
            List<object> released;
            lock (services)
            {
                released = services.Values.Distinct().ToList();
                services.Clear();
                handlers.Clear();
            }
            foreach (var disposable in released.OfType<IDisposable>())
                disposable.Dispose();
        }

        public static bool __n39c9b6acaa4f9c3db10490a7<T>()
        {
            return IsRegistered<T>();
        }

        public static T __nc8c8a1e50295934421a17b3c<T>()
        {
            return Resolve<T>();
        }

        public static void __n1260616632927202973d6cf5(ServiceRegistrationHandler handler)
        {
            AddRegistrationHandler(handler);
        }

        public static void __n1260616632927202973d6cf5(ServiceRegisteredHandler handler)
        {
            AddRegistrationHandler(new ServiceRegistrationHandler(handler));
        }

        private class RegistryServiceLocator : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key)
            {
                lock (services)
                {
                    object service;
                    if (services.TryGetValue(serviceType, out service))
                        return service;
                }
                throw new ActivationException(serviceType.FullName);
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                lock (services)
                    return services.Where(s => s.Key == serviceType).Select(s => s.Value).ToList();
            }
        }
    }
}

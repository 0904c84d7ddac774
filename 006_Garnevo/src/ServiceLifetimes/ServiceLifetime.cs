/*
 * Generic disposable holder for a service of type T, keeping three lists of Action<T> delegates
 * (initializers, finalizers and pending actions) next to the service instance. A second
 * constructor takes two Action<T> parameters, and AddInitializer accepts further actions of the
 * same shape.
 */
using System;
using System.Collections.Generic;

namespace ServiceLifetimes
{
    public class ServiceLifetime<T> : IDisposable
    {
        private List<Action<T>> initializers;
        private List<Action<T>> finalizers;
        private List<Action<T>> pendingActions;
        private T service;

        /// <summary>
        /// Private, so the held instance is reachable only from inside this class.
        /// </summary>
        private T Service
        {
            get
            {
                return service;
            }
            set
            {
                service = value;
            }
        }

        public ServiceLifetime()
        {
        }

        public ServiceLifetime(Action<T> init, Action<T> uninit)
        {
        }

        private void HandleRegistered(Type type, object instance)
        {
        }

        private void Initialize()
        {
        }

        public void AddInitializer(Action<T> invoke)
        {
        }

        private void HandleActivated(Type type, object instance)
        {
        }

        private void Release()
        {
        }

        public void Dispose()
        {
        }
    }
}

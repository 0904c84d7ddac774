using System;
using System.Collections.Generic;
using ___codefort;
using Runtime2;
using Xunit;

namespace Publisher2.Tests
{
    [Collection("ServiceRegistry")]
    public class ServiceLocatorTests
    {
        private class Service : IDisposable
        {
            public bool Disposed;
            public void Dispose() { Disposed = true; }
        }

        [Fact]
        public void RegistryResolvesNotifiesAndReleases()
        {
            var heard = new List<Type>();
            ServiceLocator.AddRegistrationHandler((type, service) => heard.Add(type));
            var instance = new Service();

            // Launcher's start registers its services through ServiceRegistry.
            ServiceRegistry.Register(instance);

            Assert.True(ServiceLocator.IsRegistered<Service>());
            Assert.Same(instance, ServiceLocator.Resolve<Service>());
            Assert.Same(instance, ServiceLocator.Current.GetInstance<Service>());
            Assert.Same(instance, CommonServiceLocator.ServiceLocator.Current.GetInstance<Service>());
            Assert.Equal(new[] { typeof(Service) }, heard);

            ServiceRegistry.ReleaseAll();
            Assert.True(instance.Disposed);
            Assert.False(ServiceLocator.IsRegistered<Service>());
            Assert.Null(ServiceLocator.Resolve<Service>());
        }
    }
}

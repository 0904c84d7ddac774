using System.Diagnostics.CodeAnalysis;
using Autofac;
using Autofac.Builder;
using Autofac.Core;
using Autofac.Core.Registration;

namespace DependencyInjectionModules
{
    /// <summary>
    /// An Autofac module, that registers each of the given types as every interface it implements.
    /// It will create the registrations for each implementation type, and relies on the standard Autofac constructor
    /// injection to connect the constructor parameters, that match the implementation types.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class TypeRegistrationModule : Module
    {
        private readonly System.Type[] _types;

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeRegistrationModule" /> class.
        /// </summary>
        /// <param name="types">The types to register.</param>
        public TypeRegistrationModule(System.Type[] types)
        {
            _types = types;
        }

        /// <summary>
        /// Override to add registrations to the container.
        /// </summary>
        /// <remarks>
        /// Note that the ContainerBuilder parameter is unique to this module.
        /// </remarks>
        /// <param name="builder">The builder through which components can be
        /// registered.</param>
        protected override void Load(ContainerBuilder builder)
        {
            // When two types implement the same interface, PreserveExistingDefaults keeps the
            // earlier one in the array as the default.
            foreach (var implementationType in _types)
            {
                // A type with no interfaces gets no registration, and no type is registered as
                // itself.
                foreach (var implementedInterface in implementationType.GetInterfaces())
                {
                    // There is one registration per interface. A later registration for the same
                    // interface is only added to the collection returned for IEnumerable.
                    builder
                        .RegisterType(implementationType)
                        .As(implementedInterface)
                        .PreserveExistingDefaults();
                }
            }
        }
    }
}

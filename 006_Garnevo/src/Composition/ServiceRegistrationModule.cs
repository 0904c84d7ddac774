namespace Composition {
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Autofac;

    /// <summary>
    /// Autofac messages module
    /// </summary>
    [ExcludeFromCodeCoverage]
    class ServiceRegistrationModule : Module
    {
        /// <summary>
        /// Called to load autofac messages module
        /// </summary>
        /// <param name="builder">container builder</param>
        [MethodImpl(
         MethodImplOptions.NoInlining)] override protected void Load(ContainerBuilder builder)
        {
        }
        /// <summary>
        /// Autofac discovers and builds modules like this through a public parameterless
        /// constructor, so keep it even though it has no body.
        /// </summary>
        [MethodImpl(
         MethodImplOptions.NoInlining)] public ServiceRegistrationModule() {
        }
    }
}

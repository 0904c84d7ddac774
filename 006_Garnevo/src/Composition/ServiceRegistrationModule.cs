namespace Composition {
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using App.Startup2;
    using App.Updates;
    using Autofac;
    using Shutdown;
    using WebNotices3;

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
            // The update notice starts with the program and stops at its exit. Its update is none
            // until the update check (StartPageViewModels.UpdateChecker) finds one.
            builder.RegisterType<UpdateInfo>();
            builder.RegisterType<WebNotice>().AsSelf().As<IStartup>().As<IShutdownHandler>().SingleInstance();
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

using Autofac;
using System.Diagnostics.CodeAnalysis;

namespace DependencyInjection.Modules
{
    /// <summary>
    /// Common file system dependances.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ServicesModule : Autofac.Module
    {
        /// <summary>
        /// Load and register all common components uses to the file system.
        /// </summary>
        /// <param name="builder">Container of dependances</param>
        protected override void Load(ContainerBuilder builder)
        {
        }
    }
}

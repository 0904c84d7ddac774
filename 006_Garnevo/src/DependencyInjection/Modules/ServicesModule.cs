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
            // The FTP pages take the upload server's file system from the ServiceLocator.
            var fileSystem = new FileSystem.FtpFileSystem();
            builder.RegisterInstance(fileSystem).As<FileSystem.IFileSystem2>();
            ServiceLocator.Register<FileSystem.IFileSystem2>(fileSystem);
            // The FTP settings page's known servers.
            ServiceLocator.Register<Registry.IInfoRegistry>(FtpDeployment.PublisherConfigurationHandler.GetConfig());
        }
    }
}

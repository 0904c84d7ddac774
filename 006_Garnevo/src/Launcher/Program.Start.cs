using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using App.Startup2;
using Autofac;
using BuildConfigurations;
using Composition;
using DependencyInjection.Modules;
using DependencyInjectionModules;
using Desktop.Shell;
using ExceptionHandling2;
using Garnevo.Features.BinaryNoticeExecution.UIFacade;
using Garnevo.Publisher2.IO.Accessor;
using Garnevo.Publisher2.Logic.VersionInformation;
using Garnevo.Publisher2.Shared.WebNoticeLib;
using Garnevo.Publisher2.UI.Main;
using Logging2;
using MessageDialogs;
using ObjectFactories;
using Runtime2;
using Shutdown;
using ___codefort;

namespace Launcher
{
    /// <summary>
    /// The start's other half: the handlers Main attaches, the container, the trial check and the
    /// run of the application up to its first window.
    /// </summary>
    internal static partial class Program
    {
        /// <summary>
        /// Receives an exception that the program caught and goes on after.
        /// </summary>
        internal delegate void ExceptionHandler(Exception exception);

        /// <summary>
        /// PublisherTuner and PublisherPatcher look for this name to tell whether the program runs.
        /// </summary>
        private const string InstanceMutexName = "RalneVan Publisher Instance Mutex";

        /// <summary>
        /// What an error report tells of the program's state; it takes in the open project once
        /// that is registered.
        /// </summary>
        internal static ReportContext reportContext;

        /// <summary>
        /// Hands an exception the program caught (on the UI thread, or postponed) to each of the
        /// exception handlers.
        /// </summary>
        internal static void HandleException(Exception exception)
        {
            foreach (ExceptionHandler handler in exceptionHandlers.ToArray())
                handler(exception);
        }

        /// <summary>
        /// Logs the exception through the registered log sink and hands it to the registered
        /// exception handler.
        /// </summary>
        internal static void OnHandledException(Exception exception)
        {
            lastException = exception;
            ILogSink sink = ServiceLocator.Resolve<ILogSink>();
            if (sink != null)
                sink.WriteException(exception);
            IExceptionHandler handler = ServiceLocator.Resolve<IExceptionHandler>();
            if (handler != null)
                handler.ReportException(exception);
        }

        /// <summary>
        /// The process is about to end: the failure is logged at once and handed to the handler, and
        /// the user is told once the application runs.
        /// </summary>
        internal static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject));
            lastException = exception;
            ILogSink sink = ServiceLocator.Resolve<ILogSink>();
            if (sink != null)
            {
                if (reportContext != null)
                    foreach (ReportEntryBase entry in reportContext.Entries)
                        foreach (ReportProperty line in entry.Properties)
                            sink.WriteMessage(line.Name + ": " + line.Value);
                sink.WriteFailure(exception);
                sink.Flush();
            }
            IExceptionHandler handler = ServiceLocator.Resolve<IExceptionHandler>();
            if (handler != null)
                handler.ReportException(exception);
            if (e.IsTerminating && host != null)
                ErrorDialog.Show(exception);
        }

        /// <summary>
        /// The statistics servers could not be downloaded and the cached list is used: not fatal,
        /// handled as a caught exception.
        /// </summary>
        private static void OnConfigurationLoadFailed(Exception exception)
        {
            HandleException(exception);
        }

        /// <summary>
        /// After the services are released: the shutdown handlers run, then the container and the
        /// instance mutex go.
        /// </summary>
        private static void OnProcessExit(object sender, EventArgs e)
        {
            if (container != null)
            {
                foreach (IShutdownHandler handler in container.Resolve<IEnumerable<IShutdownHandler>>())
                    handler.Shutdown();
                container.Dispose();
            }
            if (instanceMutex != null)
                instanceMutex.Close();
        }

        /// <summary>
        /// The container of the program's services: the three modules, the factory, the task
        /// factory and cancellation token that the two factory fields give, and what the web notices'
        /// API resolves in its scopes (one notice store, an access per scope, the user session and
        /// the buy window).
        /// </summary>
        internal static IContainer CreateContainer()
        {
            taskFactoryFactory = context => Task.Factory;
            cancellationTokenFactory = context => CancellationToken.None;

            ContainerBuilder builder = new ContainerBuilder();
            builder.RegisterModule(new ServiceRegistrationModule());
            builder.RegisterModule(new ServicesModule());
            builder.RegisterModule(new TypeRegistrationModule(new[] { typeof(ObjectFactory) }));
            builder.Register(taskFactoryFactory);
            builder.Register(cancellationTokenFactory);
            builder.RegisterType<AppContainer>().SingleInstance();
            builder.RegisterType<DataAccessor>().InstancePerLifetimeScope();
            builder.RegisterInstance(UserSession.Current);
            builder.RegisterType<BuyWindowFacade>();
            return builder.Build();
        }

        private static void SetContainer(IContainer value)
        {
            container = value;
            AppContainer.Root = value;
            // The service registry hands the container on (PreviewCatalogView resolves it there). It
            // holds a scope of it: the registry disposes what it releases after Run, and the shutdown
            // handlers are still resolved from the container at process exit.
            ServiceRegistry.Register<IComponentContext>(value.BeginLifetimeScope());
        }

        private static BuildConfiguration GetBuildConfiguration()
        {
#if DEBUG
            return BuildConfiguration.Debug;
#else
            return BuildConfiguration.Default;
#endif
        }

        /// <summary>
        /// This build is the trial (TRIAL): it runs only as the Trial edition, so every trial limit
        /// stays in force; any other edition stops the start.
        /// </summary>
        [Conditional("TRIAL")]
        internal static void CheckTrial()
        {
            if (Garnevo.Publisher2.Globals.EditionName != nameof(VersionEdition.Trial))
                throw new InvalidOperationException(Garnevo.Publisher2.Globals.EditionName);
        }

        /// <summary>
        /// Takes the instance mutex, logs the start, creates the application with its resources,
        /// starts the start-up services and runs the first window until it closes.
        /// </summary>
        private static void Run(string[] args)
        {
            instanceMutex = new Mutex(false, InstanceMutexName);
            SwitchWorkFolder();

            ILogSink sink = ServiceLocator.Resolve<ILogSink>();
            foreach (ReportProperty line in new StartupLogger(args).Properties)
                sink.WriteMessage(line.Name + ": " + line.Value);
            reportContext = new ProjectServiceRegistrar();

            Application application = new Application();
            application.Resources = (ResourceDictionary)Application.LoadComponent(new Uri("/Publisher2;component/src/Launcher/AppResources.xaml", UriKind.Relative));

            foreach (IStartup startup in container.Resolve<IEnumerable<IStartup>>())
                startup.Start();

            // The first window shows the shell, whose default page is the start page.
            host = new Host2(application);
            ShellWindow shell = new ShellWindow();
            MainWindow window = new MainWindow { DataContext = shell };
            shell.BindWindow(window);
            shell.AddCommandBindings(window.CommandBindings);
            shell.InitializeCommands();
            shell.NavigateToDefaultPage();
            host.Run(window);
        }

        /// <summary>
        /// A work folder chosen in the settings (AppSettingsViewModel) takes effect at the next
        /// start.
        /// </summary>
        internal static void SwitchWorkFolder()
        {
            Garnevo.Publisher2.Properties.Settings settings = Garnevo.Publisher2.Properties.Settings.Default;
            if (string.IsNullOrEmpty(settings.MigrationWorkFolder))
                return;
            settings.WorkFolderPath = settings.MigrationWorkFolder;
            settings.MigrationWorkFolder = string.Empty;
            settings.Save();
        }

        private static Host2 GetHost()
        {
            return host;
        }
    }
}

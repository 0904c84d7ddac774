/*
 * Starts the launcher process: it hooks resource resolution, subscribes handlers for process exit,
 * unhandled exceptions and configuration-load failures, raises the thread pool floor, builds the
 * container, and registers reporting services built from the build configuration. It then runs the
 * trial check and the main run, releases services, and exits with a status code.
 */
#define TRIAL
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using BuildConfigurations;
using EmbeddedResources;
using ErrorReporting2;
using ErrorReporting3;
using ExceptionHandling2;
using Logging2;
using ReportSending;
using Garnevo.Statistics.Discovery;
using MessageDialogs;
using Runtime2;

namespace Launcher
{
    internal static partial class Program
    {
        private static Exception lastException;
        private static readonly List<Program.ExceptionHandler> exceptionHandlers = new List<Program.ExceptionHandler>();
        private static Mutex instanceMutex;
        private static Host2 host;
        private static IContainer container;
        private static Func<IComponentContext, CancellationToken> cancellationTokenFactory;
        private static Func<IComponentContext, TaskFactory> taskFactoryFactory;

        /// <summary>
        /// Runs before Main, so the resolver hook and bootstrap happen before any other static
        /// member is touched.
        /// </summary>
        static Program()
        {
            ResourceHost.EnsureResolverHooked();
            Bootstrapper.Initialize();
        }

        [STAThread]
        public static void Main(string[] args)
        {
            ResourceHost.EnsureResolverHooked();

            AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Discoverer.NonCachedConfigurationLoadFailed += new Discoverer.NonFatalPostponedExceptionHandler(OnConfigurationLoadFailed);
            exceptionHandlers.Add(new Program.ExceptionHandler(OnHandledException));

            int workerThreads;
            int completionPortThreads;
            ThreadPool.GetMinThreads(out workerThreads, out completionPortThreads);
            // Raises only the worker-thread minimum to 25; the completion-port minimum is passed
            // back unchanged.
            ThreadPool.SetMinThreads(25, completionPortThreads);

            SetContainer(CreateContainer());

            BuildConfiguration configuration = GetBuildConfiguration();
            // One reporter instance backs the log sink, error reporter and exception handler
            // registrations.
            ExceptionReporter reporter = new ExceptionReporter(configuration);
            ServiceRegistry.Register<ILogSink>(reporter);
            ServiceRegistry.Register<IErrorReporter>(new ReportSender(reporter));
            ServiceRegistry.Register<IExceptionHandler>(new ErrorReportHost(reporter));
            ServiceRegistry.Register(Garnevo.Publisher2.AppSettings.UserPreferences.Current);

            CheckTrial();
            Run(args);
            // Releases registered services once Run returns and before the forced collection and
            // exit.
            ServiceRegistry.ReleaseAll();

            try
            {
                GC.Collect();
                GC.WaitForFullGCComplete();
                GC.WaitForPendingFinalizers();
                // Exit code is 1 only when a host exists and reports an error exit, otherwise 0.
                Environment.Exit(GetHost() != null && GetHost().ExitedWithError() ? 1 : 0);
            }
            catch
            {
                // Any exception during collection or exit ends the process at once with a message
                // fetched by numeric id.
                Environment.FailFast(Bootstrapper.GetResource(417044));
            }
        }
    }
}

#define TRIAL
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using App.Factories;
using Autofac;
using Autofac.Core;
using BuildConfigurations;
using Descriptors3;
using ErrorHandling4;
using ErrorReporting3;
using ExceptionHandling2;
using Garnevo.Publisher2.Logic.VersionInformation;
using Garnevo.Statistics.Discovery;
using Launcher;
using Logging2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObjectFactories;
using Runtime2;
using Xunit;

namespace Publisher2.Tests
{
    [Collection("ServiceRegistry")]
    public class LauncherTests
    {
        private class RecordingReporter : ExceptionReporter
        {
            public readonly List<string> Written = new List<string>();

            public RecordingReporter() : base(BuildConfiguration.Default) { }

            protected override void ProcessEntry(LogEntry entry) { Written.Add(entry.Message); }
        }

        private class RecordingHandler : IExceptionHandler
        {
            public readonly List<Exception> Reported = new List<Exception>();

            public void ReportException(Exception exception) { Reported.Add(exception); }
            public bool ShouldIgnore(Exception exception) { throw new NotSupportedException(); }
            public void LogException(Exception exception) { throw new NotSupportedException(); }
            public BookSetInfo DescribeException(Exception exception) { throw new NotSupportedException(); }
            public void HandleResult(IErrorHandler record) { throw new NotSupportedException(); }
            public void HandleFailure(IErrorHandler record) { throw new NotSupportedException(); }
            public IErrorHandler TranslateException(Exception exception) { throw new NotSupportedException(); }
        }

        [Fact]
        public void ContainerResolvesEachServiceToItsClass()
        {
            using (IContainer container = Program.CreateContainer())
            {
                foreach (IComponentRegistration registration in container.ComponentRegistry.Registrations)
                    foreach (TypedService service in registration.Services.OfType<TypedService>())
                        if (service.ServiceType != typeof(ILifetimeScope) && service.ServiceType != typeof(IComponentContext))
                            Assert.IsType(registration.Activator.LimitType, container.ResolveService(service));

                Assert.IsType<ObjectFactory>(container.Resolve<IFactory>());
                Assert.Same(Task.Factory, container.Resolve<TaskFactory>());
                Assert.Equal(CancellationToken.None, container.Resolve<CancellationToken>());
            }
        }

        [Fact]
        public void HandledAndUnhandledExceptionsReachTheLogAndTheHandler()
        {
            var sink = new RecordingReporter();
            var handler = new RecordingHandler();
            ServiceRegistry.Register<ILogSink>(sink);
            ServiceRegistry.Register<IExceptionHandler>(handler);
            try
            {
                var handled = new InvalidOperationException("handled one");
                var unhandled = new ArgumentException("unhandled one");

                Program.OnHandledException(handled);
                Assert.Contains(sink.GetEntries(), entry => entry.Message.Contains("handled one"));
                Assert.Empty(sink.Written);

                // An unhandled exception ends the process: the log is written out at once, with
                // the error report's context (the open project) before the failure.
                Program.reportContext = new ProjectServiceRegistrar();
                ServiceRegistry.Register(new ___codefort.AppState { Settings = new { Name = "Atlas" } });
                Program.OnUnhandledException(null, new UnhandledExceptionEventArgs(unhandled, false));
                Assert.Empty(sink.GetEntries());
                Assert.Equal(3, sink.Written.Count);
                Assert.Contains("handled one", sink.Written[0]);
                Assert.EndsWith("Name: Atlas", sink.Written[1]);
                Assert.Contains("unhandled one", sink.Written[2]);
                Assert.Equal(new Exception[] { handled, unhandled }, handler.Reported);
            }
            finally
            {
                Program.reportContext = null;
                ServiceRegistry.ReleaseAll();
            }
        }

        [Fact]
        public void CheckTrialLeavesTheEditionTrial()
        {
            Program.CheckTrial();

            Assert.Equal(VersionEdition.Trial, VersionEdition.Current);
            Assert.Equal("Trial", Garnevo.Publisher2.Globals.EditionName);
        }
    }

    [Collection("Discoverer")]
    public class LauncherDiscoveryTests
    {
        [Fact]
        public void DownloadFailureFallsBackToTheCacheAndIsReported()
        {
            // The test configuration points the download at 127.0.0.1:1, where nothing listens.
            string cache = Path.Combine(Path.GetTempPath(), "CachedStatisticsServers.xml");
            File.WriteAllText(cache,
                "<StatisticsConfiguration><Servers><Server Name=\"old\"><Endpoint Type=\"http\">http://127.0.0.1:1/old</Endpoint></Server></Servers>" +
                "<Rules><AllOf><Server Name=\"old\" /></AllOf></Rules></StatisticsConfiguration>");
            File.SetLastWriteTime(cache, DateTime.Now.AddDays(-1));
            var heard = new List<Exception>();
            Discoverer.NonFatalPostponedExceptionHandler listener = heard.Add;
            Discoverer.NonCachedConfigurationLoadFailed += listener;
            try
            {
                Discoverer.ReloadConfiguration();
            }
            finally
            {
                Discoverer.NonCachedConfigurationLoadFailed -= listener;
            }

            Assert.IsType<WebException>(Assert.Single(heard));
            Assert.Equal(new[] { "old" }, Discoverer.ChooseServers().Select(s => s.Name));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Startup2;
using App.Updates;
using Autofac;
using BuildConfigurations;
using ErrorHandling6;
using ErrorReporting2;
using ErrorReporting3;
using ErrorReporting4;
using ExceptionHandling2;
using Garnevo.Publisher2.ViewModels.Main.Updater;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using Garnevo.Utilities.XmlSerialization;
using Launcher;
using Logging2;
using ReportSending;
using Runtime2;
using Shutdown;
using Stubs.ReportServer;
using WebNotices3;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The start-up services the start runs (the update notice) and the crash report a reported
    /// exception gives. The dialog is WPF, which Mono lacks: the handler's action (ApplyAction, the
    /// dialog's opening) is replaced here, and the report it receives is what the dialog's view
    /// model is built on; the dialog's OK is followed from there.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class StartupServicesTests
    {
        [Fact]
        public void RegisteredUpdateNoticeStartsShowsItsUpdateAndShutsDown()
        {
            using (IContainer container = Program.CreateContainer())
            {
                var notice = Assert.IsType<WebNotice>(Assert.Single(container.Resolve<IEnumerable<IStartup>>()));
                Assert.Same(notice, Assert.Single(container.Resolve<IEnumerable<IShutdownHandler>>()));
                int shown = 0;
                notice.IsShowedChanged += (sender, e) => shown++;

                // No update is known at start, so nothing is shown; an update the check finds is.
                notice.Start();
                Assert.Equal(0, shown);
                notice.ReplaceUpdate(new UpdateInfo { Version = "2.4", IsApplicable = true });
                Assert.Equal(1, shown);
                notice.ReplaceUpdate(new UpdateInfo { Version = "2.5", IsApplicable = false });
                Assert.Equal(1, shown);

                // After shutdown a found update waits for the next start.
                notice.Shutdown();
                notice.ReplaceUpdate(new UpdateInfo { Version = "2.6", IsApplicable = true });
                Assert.Equal(1, shown);
                notice.Start();
                Assert.Equal(2, shown);
            }
        }

        /// <summary>
        /// Serves the update node at the test configuration's UpdateInfoUrl with python3 -m http.server.
        /// </summary>
        private sealed class UpdateServer : IDisposable
        {
            private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p2update" + Guid.NewGuid().ToString("N"))).FullName;
            private readonly Process server;

            public UpdateServer(UpdateInfo update) : this(SerializationHelper.Serialize(update)) { }

            public UpdateServer(string answer)
            {
                var url = new Uri(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["UpdateInfoUrl"].Value);
                File.WriteAllText(Path.Combine(folder, Path.GetFileName(url.LocalPath)), answer);
                server = FtpSyncTests.StartPythonServer("-m http.server " + url.Port + " --bind 127.0.0.1 --directory " + folder, url.Port);
            }

            public void Dispose()
            {
                server.Kill();
                server.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The start page's update check (its state, MainWindowViewModel.UpdateCheckerStaticState, is
        /// on a WPF view model, which Mono cannot load), with the program's container and log
        /// registered as the start registers them; returns once the check has ended.
        /// </summary>
        private static void RunUpdateCheck(IContainer container, ExceptionReporter sink)
        {
            ServiceRegistry.Register<IComponentContext>(container);
            ServiceRegistry.Register<ILogSink>(sink);
            try
            {
                var state = new UpdateCheckerState();
                UpdateChecker.StartBgThread(state);
                while (true)
                {
                    lock (state)
                        if (!state.IsRunning)
                            return;
                    Thread.Sleep(50);
                }
            }
            finally
            {
                ServiceRegistry.Register<IComponentContext>(null);
                ServiceRegistry.Register<ILogSink>(null);
            }
        }

        [Fact]
        public void UpdateCheckHandsAServedUpdateToTheRegisteredNoticeWhichShowsIt()
        {
            using (IContainer container = Program.CreateContainer())
            using (new UpdateServer(new UpdateInfo { Version = "99.1", IsApplicable = true }))
            {
                var notice = (WebNotice)container.Resolve<IEnumerable<IStartup>>().Single();
                int shown = 0;
                notice.IsShowedChanged += (sender, e) => shown++;
                notice.Start();

                RunUpdateCheck(container, new ExceptionReporter(BuildConfiguration.Default));

                Assert.Equal(1, shown);
                Assert.Equal("99.1", notice.Update.Version);
            }
        }

        [Fact]
        public void UpdateThatDoesNotApplyIsNotShownAndAnAnswerWithoutTheNodeOrAMissingServerIsLogged()
        {
            using (IContainer container = Program.CreateContainer())
            {
                var notice = container.Resolve<WebNotice>();
                int shown = 0;
                notice.IsShowedChanged += (sender, e) => shown++;
                notice.Start();
                var sink = new ExceptionReporter(BuildConfiguration.Default);

                using (new UpdateServer(new UpdateInfo { Version = "99.2", IsApplicable = false }))
                    RunUpdateCheck(container, sink);
                Assert.Equal(0, shown);
                Assert.Equal("99.2", notice.Update.Version);
                Assert.Empty(sink.GetEntries());

                // An answer whose root is not the UpdateInfo node is a damaged node: logged, the update stays.
                using (new UpdateServer("<html><body><p>Updates</p></body></html>"))
                    RunUpdateCheck(container, sink);
                Assert.Equal("99.2", notice.Update.Version);
                Assert.Contains("FormatException", Assert.Single(sink.GetEntries()).Message);

                // No server answers: the notice keeps its update and the failure is in the log.
                RunUpdateCheck(container, sink);
                Assert.Equal("99.2", notice.Update.Version);
                Assert.Contains(sink.GetEntries(), entry => entry.Message.Contains("WebException"));
            }
        }

        /// <summary>The program's handler with the dialog's opening replaced: it keeps what the dialog is given.</summary>
        private class DialogRecordingHost : ErrorReportHost
        {
            public readonly List<ICrashReportOptions> Shown = new List<ICrashReportOptions>();
            public bool Fail;

            public DialogRecordingHost(ExceptionReporter reporter) : base(reporter) { }

            protected override void ApplyAction(ICrashReportOptions options)
            {
                if (Fail) throw new InvalidOperationException("no window");
                Shown.Add(options);
            }
        }

        private static int ReportServerPort =>
            new Uri(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ErrorReportUrl"].Value).Port;

        private static DialogRecordingHost RegisterHandler(ExceptionReporter sink, bool withReporter = true)
        {
            ServiceRegistry.Register<ILogSink>(sink);
            if (withReporter)
                ServiceRegistry.Register<IErrorReporter>(new ReportSender(sink));
            var host = new DialogRecordingHost(sink);
            ServiceRegistry.Register<IExceptionHandler>(host);
            return host;
        }

        /// <summary>Only these services are dropped: releasing all would take others' from tests running beside.</summary>
        private static void ReleaseHandler()
        {
            ServiceRegistry.Register<ILogSink>(null);
            ServiceRegistry.Register<IErrorReporter>(null);
            ServiceRegistry.Register<IExceptionHandler>(null);
        }

        [Fact]
        public async Task HandledExceptionReachesTheReportDialogAndTheReportServer()
        {
            using (var server = new ErrorReportServer(ReportServerPort))
            {
                try
                {
                    var sink = new ExceptionReporter(BuildConfiguration.Default);
                    var host = RegisterHandler(sink);
                    var error = new InvalidOperationException("disk gone", new System.IO.IOException("sector 7"));

                    Program.OnHandledException(error);

                    var report = Assert.IsType<ErrorReport2>(Assert.Single(host.Shown));
                    Assert.Same(error, report.Error);
                    Assert.Equal(ErrorType.Fatal, report.ActualErrorType);
                    Assert.False(report.DoNotAskUserSendErrorsOption);
                    Assert.True(report.CollectInfoFromUser);

                    // The dialog's OK with the user's entries.
                    report.SetUserEntries("Ann", "ann@example.org", "while saving", true);
                    await report.RereportErrorAsync(null);

                    string sent = Assert.Single(server.Reports);
                    Assert.StartsWith("<ReportSendInfo>", sent);
                    Assert.Contains("System.InvalidOperationException: disk gone", sent);
                    Assert.Contains("System.IO.IOException: sector 7", sent);
                    Assert.Contains("Ann", sent);
                    Assert.Contains("ann@example.org", sent);
                    Assert.Contains("while saving", sent);
                }
                finally
                {
                    ReleaseHandler();
                }
            }
        }

        [Fact]
        public async Task ReportIsSentOnlyWhenTheUserChoosesAndCanSend()
        {
            using (var server = new ErrorReportServer(ReportServerPort))
            {
                try
                {
                    var host = RegisterHandler(new ExceptionReporter(BuildConfiguration.Default));
                    Program.OnHandledException(new InvalidOperationException("declined"));
                    var declined = (ErrorReport2)host.Shown.Single();
                    declined.SetUserEntries(null, null, null, false);
                    await declined.RereportErrorAsync(null);
                    Assert.Empty(server.Reports);
                    ReleaseHandler();

                    // Without a reporter the user is not asked to send nor for their details.
                    host = RegisterHandler(new ExceptionReporter(BuildConfiguration.Default), withReporter: false);
                    Program.OnHandledException(new InvalidOperationException("nowhere to send"));
                    var unsendable = (ErrorReport2)host.Shown.Single();
                    Assert.True(unsendable.DoNotAskUserSendErrorsOption);
                    Assert.False(unsendable.CollectInfoFromUser);
                    unsendable.SetUserEntries(null, null, null, true);
                    await unsendable.RereportErrorAsync(null);
                    Assert.Empty(server.Reports);
                }
                finally
                {
                    ReleaseHandler();
                }
            }
        }

        [Fact]
        public void CancelledWorkIsIgnoredAndAFailingDialogIsLogged()
        {
            try
            {
                var sink = new ExceptionReporter(BuildConfiguration.Default);
                var host = RegisterHandler(sink);

                host.ReportException(new OperationCanceledException());
                host.ReportException(null);
                Assert.Empty(host.Shown);

                host.Fail = true;
                host.ReportException(new InvalidOperationException("shown nowhere"));
                Assert.Contains(sink.GetEntries(), entry => entry.Message.Contains("no window"));
            }
            finally
            {
                ReleaseHandler();
            }
        }
    }
}

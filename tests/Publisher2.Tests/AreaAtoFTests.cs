using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using Accounts;
using ActionScheduling2;
using ActionWrappers;
using CipherHelpers;
using CollectionSynchronization;
using CommandHandling;
using Configuration2;
using CredentialVault;
using Measures;
using Timers2;
using ValueConversion2;
using Autofac;
using CompositeTransactions;
using Garnevo.Publisher2.ViewModels.ContentEditor.UndoRedo;
using DependencyInjection.Modules;
using FileSystem;
using FtpPublishing;
using Xunit;

namespace Publisher2.Tests
{
    public class AreaAtoFTests
    {
        private class SideAction : ICommandHandler
        {
            private readonly ExecutionSide side;
            public SideAction(ExecutionSide side) { this.side = side; }
            public bool IsEnabled() { return true; }
            public void SetEnabled(bool a) { }
            public void Execute(DelayedCancellation a) { }
            public ExecutionSide GetExecutionSide() { return side; }
        }

        [Fact]
        public void ActionScheduler_RunsEveryActionOnTheFirstPacketThenOnlyClientActionsThatAskAgain()
        {
            var scheduler = new ActionScheduler();
            var again = new SideAction(ExecutionSide.Client);
            var once = new SideAction(ExecutionSide.Client);
            var both = new SideAction(ExecutionSide.Both);
            var server = new SideAction(ExecutionSide.Server);
            scheduler.AddAction(again, new Measurement(true));
            scheduler.AddAction(once, new Measurement(false));
            scheduler.AddAction(both, new Measurement(true));
            scheduler.AddAction(server, new Measurement(true));

            scheduler.AboutToExecutePacket(1);
            Assert.Equal(new ICommandHandler[] { again, once, both }, scheduler.GetActionsToExecute().ToArray());
            Assert.True(scheduler.PacketWasExecuted());

            scheduler.AboutToExecutePacket(2);
            Assert.Equal(new ICommandHandler[] { again }, scheduler.GetActionsToExecute().ToArray());
            Assert.False(scheduler.PacketWasExecuted());
            Assert.Equal(2, scheduler.PacketVersion);
        }

        [Fact]
        public void ActionScheduler_ResetsRunningMeasurementsAndRestoresExportedState()
        {
            var scheduler = new ActionScheduler();
            var action = new SideAction(ExecutionSide.Client);
            var measurement = new Measurement();
            scheduler.AddAction(action, measurement);
            measurement.Start();
            scheduler.AboutToExecutePacket(1);
            Assert.False(measurement.IsRunning());
            scheduler.PacketWasExecuted();

            var restored = new ActionScheduler();
            restored.ImportState(scheduler.ExportState());
            Assert.Equal(1, restored.PacketVersion);
            Assert.False(restored.ShouldExecuteAllActions);
            Assert.Null(restored.GetActionInfo(action));
            scheduler.AddAction(action, new Measurement(false));
            Assert.False(scheduler.GetActionInfo(action).ShouldReExecute());
        }

        [Fact]
        public void DelegateAction_HandsTheCancellationToItsDelegate()
        {
            DelayedCancellation seen = null;
            var action = new DelegateAction(c => seen = c);
            var cancellation = new DelayedCancellation();
            cancellation.Cancel();
            action.Execute(cancellation);
            Assert.Same(cancellation, seen);
            Assert.True(seen.IsCancellationRequested());
            Assert.Equal(ExecutionSide.Client, action.GetExecutionSide());
        }

        [Fact]
        public void CredentialStore_SavesAndReadsBackTheCredentialAndRefusesAForeignFile()
        {
            string home = Path.Combine(Path.GetTempPath(), "p2-cred-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            try
            {
                var store = new CredentialStore();
                store.SyncItem("anna", "s3cret");
                Credential read = new CredentialStore().GetSyncResult();
                Assert.Equal("anna", read.Login);
                Assert.Equal("s3cret", read.Password);
                Assert.Equal("anna", store.GetSyncState().Login);

                File.Delete(CredentialStore.StorePath);
                using (var w = new BinaryWriter(File.Create(CredentialStore.StorePath)))
                    w.Write("not-our-file");
                Assert.Same(Credential.Empty, store.GetSyncResult());
                File.Delete(CredentialStore.StorePath);
                Assert.Same(Credential.Empty, store.GetSyncResult());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }

        [Fact]
        public void CipherHelper_DecryptsWhatItEncryptedAndRefusesAPartialBlock()
        {
            byte[] key = Encoding.ASCII.GetBytes("k3y-8byt");
            byte[] text = Encoding.ASCII.GetBytes("publish me");
            byte[] encrypted = CipherHelper.XorBytes(key, text);
            Assert.Equal(16, encrypted.Length);
            Assert.NotEqual(text, encrypted.Take(text.Length).ToArray());
            byte[] decrypted = CipherHelper.AddBytes(key, encrypted);
            Assert.Equal(text, decrypted.Take(text.Length).ToArray());
            Assert.All(decrypted.Skip(text.Length), b => Assert.Equal(0, b));
            Assert.Null(CipherHelper.AddBytes(key, new byte[5]));
        }

        [Fact]
        public void ArgumentParser_TakesValuesOfKnownSwitchesOnly()
        {
            var parser = new ArgumentParser(new[] { "--project", "a.p2", "-x", "--silent", "-e", "test" }, new[] { "--project", "--silent" }, false);
            Assert.Equal("a.p2", parser["--project"]);
            Assert.Equal("test", parser["-e"]);
            Assert.Null(parser["--silent"]);
            Assert.True(parser.HasArgument("--silent"));
            Assert.False(parser.HasArgument("-x"));
            Assert.Null(parser["-x"]);
            Assert.Equal(new[] { "--project", "--silent", "-e" }, parser.GetPositionalArguments().ToArray());
        }

        private class Doubler : IValueConverter2
        {
            public object Convert(object value) { return (int)value * 2; }
            public object ConvertBack(object value) { return (int)value / 2; }
        }

        // Plain lists: WPF's weak event manager is not in Mono, so the change events are handed in
        // the way the manager hands them.
        [Fact]
        public void CollectionSynchronizer_MirrorsBothListsThroughTheConverter()
        {
            var source = new List<object> { 1, 2 };
            var target = new List<object> { 4, 6 };
            var sync = new CollectionSynchronizer(source, target, new Doubler());
            sync.Subscribe();
            Assert.Equal(new object[] { 1, 2, 3 }, source.ToArray());
            Assert.Equal(new object[] { 4, 6, 2 }, target.ToArray());

            source.Add(5);
            sync.ReceiveWeakEvent(null, source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, 5));
            Assert.Equal(new object[] { 4, 6, 2, 10 }, target.ToArray());
            target.Remove(4);
            sync.ReceiveWeakEvent(null, target, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, 4, 0));
            Assert.Equal(new object[] { 1, 3, 5 }, source.ToArray());
            sync.ReceiveWeakEvent(null, source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, (object)1, (object)1, 0));
            Assert.Equal(new object[] { 6, 10, 2 }, target.ToArray());
            source.Clear();
            source.Add(7);
            sync.ReceiveWeakEvent(null, source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            Assert.Equal(new object[] { 14 }, target.ToArray());
        }

        [Fact]
        public void CollectionSynchronizer_LeavesAListSynchronizedWithItselfAlone()
        {
            var list = new List<object> { 1 };
            var sync = new CollectionSynchronizer(list, list);
            sync.Subscribe();
            list.Add(2);
            sync.ReceiveWeakEvent(null, list, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, 2));
            Assert.Equal(new object[] { 1, 2 }, list.ToArray());
        }

        [Fact]
        public void ConfigProperty_ValueExportedAndImportedBack()
        {
            var source = new Configuration.NumericProperties.DoubleProperty("Scale");
            source.Value = 2.5;
            var target = new Configuration.NumericProperties.DoubleProperty("Scale");
            target.ImportValue(source.ExportValue());
            Assert.Equal(2.5, target.Value);

            var links = new PropertyModel.EnumerableProperty<string>("Links") { Value = new[] { "a", "b" } };
            var linksCopy = new PropertyModel.EnumerableProperty<string>("Links");
            linksCopy.ImportValue(links.ExportValue());
            Assert.Equal(new[] { "a", "b" }, linksCopy.Value);
        }

        // Without a partner edition the QR code links to the first partner's cooperation page;
        // no other link property has a default.
        [Fact]
        public void UriProperty_OnlyTheQrCodeCooperationLinkHasADefault()
        {
            var qrCode = new Configuration.UriNodes.UriProperty("QrCode_CoopInfo");
            qrCode.OverrideDefaultValue(null);
            Assert.Equal(new Uri("http://www.partner.example/index.php?att=prog&pays=cub_gs&smenu=coop_cuba"), qrCode.DefaultValue);
            var other = new Configuration.UriNodes.UriProperty("Homepage");
            other.OverrideDefaultValue(new Uri("http://localhost/"));
            Assert.Null(other.DefaultValue);
        }

        // A scripted FTP server on this machine: it logs in anyone and answers MKD with 257, or with
        // 550 for a folder named "refused"; the commands it gets are kept.
        private static List<string> ServeFtp(System.Net.Sockets.TcpListener listener)
        {
            var commands = new List<string>();
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    System.Net.Sockets.TcpClient client;
                    try { client = listener.AcceptTcpClient(); } catch { return; }
                    new System.Threading.Thread(() =>
                    {
                        using (client)
                        using (var stream = client.GetStream())
                        {
                            var reader = new StreamReader(stream, Encoding.ASCII);
                            var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                            writer.WriteLine("220 ready");
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                lock (commands) commands.Add(line);
                                string verb = line.Split(' ')[0].ToUpperInvariant();
                                if (verb == "USER") writer.WriteLine("331 password");
                                else if (verb == "PASS") writer.WriteLine("230 in");
                                else if (verb == "PWD") writer.WriteLine("257 \"/\"");
                                else if (verb == "CWD") writer.WriteLine("250 ok");
                                else if (verb == "MKD") writer.WriteLine(line.Contains("refused") ? "550 refused" : "257 made");
                                else if (verb == "QUIT") { writer.WriteLine("221 bye"); return; }
                                else writer.WriteLine("200 ok");
                            }
                        }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return commands;
        }

        [Fact]
        public void FtpFileSystem_FromTheServicesModuleMakesAFolderOnTheServer()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var commands = ServeFtp(listener);
                var builder = new ContainerBuilder();
                builder.RegisterModule(new ServicesModule());
                builder.Build();
                var fileSystem = CommonServiceLocator.ServiceLocator.Current.GetInstance<IFileSystem2>();
                var settings = new FtpPublicationSettings(true) { HostName = "127.0.0.1", Port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port.ToString(), UserName = "u", Password = "p", PassiveMode = true };

                Assert.True(fileSystem.Connect(settings).Yes);
                Assert.True(fileSystem.CreateDirectory("site/New folder").Yes);
                lock (commands)
                {
                    Assert.Contains("USER u", commands);
                    Assert.Contains(commands, c => c.StartsWith("MKD") && c.Contains("New folder"));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void FtpFileSystem_ReportsARefusedFolderAndAMissingConnection()
        {
            Assert.False(new FtpFileSystem().CreateDirectory("site").Yes);
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                ServeFtp(listener);
                var fileSystem = new FtpFileSystem();
                fileSystem.Connect(new FtpPublicationSettings(true) { HostName = "127.0.0.1", Port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port.ToString(), PassiveMode = true });
                var result = fileSystem.CreateDirectory("refused");
                Assert.False(result.Yes);
                Assert.IsType<System.Net.WebException>(result.ReadPayload());
            }
            finally
            {
                listener.Stop();
            }
        }

        private class RecordedStep : Transactions2.ITransaction
        {
            private readonly string name;
            private readonly List<string> log;
            public RecordedStep(string name, List<string> log) { this.name = name; this.log = log; }
            public IEnumerable<SchemaElements.SchemaElement> AffectedItems { get { return Enumerable.Empty<SchemaElements.SchemaElement>(); } }
            public IEnumerable<Garnevo.Publisher2.BookLayout.BookPageLayoutViewModel> AffectedPages { get { return Enumerable.Empty<Garnevo.Publisher2.BookLayout.BookPageLayoutViewModel>(); } }
            public void Commit() { log.Add("commit " + name); }
            public void Revert() { log.Add("revert " + name); }
        }

        // The content editor's grouped change: applied in order, undone in reverse, the empty step left out.
        [Fact]
        public void CompositeCommand_UndoesItsStepsInReverseOrderWithoutTheEmptyStep()
        {
            var log = new List<string>();
            var command = new CompositeCommand(new RecordedStep("a", log), new UndoRedoNullCommand(), new RecordedStep("b", log));

            command.Commit();
            command.Revert();

            Assert.Equal(new[] { "commit a", "commit b", "revert b", "revert a" }, log);
            Assert.Equal(2, command.Commands.Count());
        }

        // The content editor's history: peeking at the next redo step leaves it to be redone.
        [Fact]
        public void CommandHistory_PeekLeavesTheRedoStepToBeRedone()
        {
            var history = new UndoSupport.CommandHistory();
            var step = new UndoRedoNullCommand();
            history.PushCommand(step);
            history.PopUndo();

            Assert.Same(step, history.Peek());
            Assert.Same(step, history.PopRedo());
        }
    }
}

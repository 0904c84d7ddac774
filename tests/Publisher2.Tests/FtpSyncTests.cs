using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using App.ProjectCommands;
using FtpConfiguration;
using FtpDeployment;
using Garnevo.Publisher2;
using Garnevo.Publisher2.AppSettings;
using Publishing.Html;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The FTP sync against a real FTP server (pyftpdlib, installed by .ci/run) on 127.0.0.1.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class FtpSyncTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p2ftp" + Guid.NewGuid().ToString("N"));
        private readonly string serverRoot;
        private readonly int port;
        private readonly Process server;

        public FtpSyncTests()
        {
            serverRoot = Directory.CreateDirectory(Path.Combine(folder, "server")).FullName;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = StartPythonServer("-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u tester -P secret -d " + serverRoot, port);
        }

        /// <summary>
        /// Starts a server of python3 (a module and its arguments) and returns once it takes
        /// connections on the port of 127.0.0.1.
        /// </summary>
        internal static Process StartPythonServer(string arguments, int port)
        {
            Process server = Process.Start(new ProcessStartInfo(File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3", arguments) { UseShellExecute = false, RedirectStandardError = true });
            server.ErrorDataReceived += (sender, e) => { };
            server.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            ___codefort.ServiceLocator.Unregister<___codefort.AppState>();
            Directory.Delete(folder, true);
        }

        private FtpServerConnectionInfo Server(string remoteFolder)
        {
            return new FtpServerConnectionInfo { Host = "127.0.0.1", Port = port.ToString(), PassiveMode = true, UserName = "tester", Password = "secret", DefaultFtpFolder = remoteFolder };
        }

        private static void Write(string path, string text, DateTime writtenUtc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTimeUtc(path, writtenUtc);
        }

        [Fact]
        public void TheSyncSendsNewAndChangedFilesRemovesGoneOnesAndKeepsTheRest()
        {
            var commands = new ProjectCommands { ProjectFilePath = Path.Combine(folder, "Site.p2bp") };
            commands.CreateProject(ProjectType.Magazine, true);
            string published = commands.PublicationFolder;
            DateTime past = DateTime.UtcNow.AddHours(-1);
            Write(Path.Combine(published, "Html5", "index.html"), "<html>1</html>", past);
            Write(Path.Combine(published, "files", "page1.jpg"), "jpeg", past);
            Write(Path.Combine(published, "files", "old.txt"), "old", past);
            Write(Path.Combine(serverRoot, "site", "stale", "left.txt"), "left over", past);
            var progress = new List<int>();
            commands.Reporter = new ___codefort.ProgressCallback((current, total) => progress.Add(current * 100 / total));

            commands.ConfigureExport(Server("site/"));

            string site = Path.Combine(serverRoot, "site");
            Assert.Equal("<html>1</html>", File.ReadAllText(Path.Combine(site, "Html5", "index.html")));
            Assert.Equal("jpeg", File.ReadAllText(Path.Combine(site, "files", "page1.jpg")));
            Assert.False(Directory.Exists(Path.Combine(site, "stale")));
            Assert.Equal(100, progress[progress.Count - 1]);

            // The server's copy of an unchanged file is newer and as long: it is left; a changed
            // file is sent again and a file no longer published is removed.
            File.WriteAllText(Path.Combine(site, "files", "page1.jpg"), "JPEG");
            Write(Path.Combine(published, "Html5", "index.html"), "<html>two</html>", DateTime.UtcNow);
            File.Delete(Path.Combine(published, "files", "old.txt"));
            progress.Clear();

            commands.ConfigureExport(Server("/site"));

            Assert.Equal("<html>two</html>", File.ReadAllText(Path.Combine(site, "Html5", "index.html")));
            Assert.Equal("JPEG", File.ReadAllText(Path.Combine(site, "files", "page1.jpg")));
            Assert.False(File.Exists(Path.Combine(site, "files", "old.txt")));
            Assert.Equal(new[] { 100, 100 }, progress);
        }

        [Fact]
        public void APageImageRepublishedInPlaceOfAnotherIsSentAgain()
        {
            // Two pages of the same size whose images are as long but differ.
            var commands = TestProjects.Create(folder, "Book", ProjectType.Magazine, 2);
            for (int i = 0; i < 2; i++)
                using (var bitmap = new Bitmap(40, 60))
                {
                    bitmap.SetPixel(0, 0, i == 0 ? Color.Red : Color.Blue);
                    bitmap.Save(Path.Combine(folder, "Book-page" + i + ".png"), ImageFormat.Bmp);
                }
            commands.ConfigureExport(Server("site"));
            Thread.Sleep(1000);

            // A second later (the sync compares whole seconds) the first page is removed; reopened,
            // the second is page 1, and the book is published again.
            commands.RemovePages(new[] { commands.Project.Book.Pages.First() });
            commands.SaveProject(commands.ProjectFilePath);
            commands.OpenProject(commands.ProjectFilePath);
            commands.RunAction(new HtmlPublicationInfo(null, false), commands.PublicationFolder);
            commands.ConfigureExport(Server("site"));

            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "Book-page1.png")), File.ReadAllBytes(Path.Combine(serverRoot, "site", "files", "1.png")));
        }

        [Fact]
        public void AServerUsedForASyncIsKnownAfterARestart()
        {
            bool existed = File.Exists(Globals.AppPreferencesPath);
            FtpServerConnectionInfo used = Server("site");
            try
            {
                // What the sync does with the server of the FTP settings dialog.
                PublisherConfigurationHandler.GetConfig().AddCredentials(used);

                AppPreferences stored;
                Assert.True(AppPreferences.TryFetch(Globals.AppPreferencesPath, out stored));
                Assert.Contains(used.Host, stored.Upload.FtpServers);
            }
            finally
            {
                PublisherConfigurationHandler.GetConfig().Remove(used);
                PublisherConfigurationHandler.GetConfig().SaveConfig();
                if (!existed) File.Delete(Globals.AppPreferencesPath);
            }
        }

        [Fact]
        public void TheFtpFileSystemUploadsAFileAndTellsAFailedLogin()
        {
            var fileSystem = new FileSystem.FtpFileSystem();
            var settings = new FtpPublishing.FtpPublicationSettings(true) { HostName = "127.0.0.1", Port = port.ToString(), PassiveMode = true, UserName = "tester", Password = "wrong" };
            Assert.Equal(OperationResults.OperationResult.Unknown, fileSystem.Connect(settings).Type);

            settings.Password = "secret";
            Assert.True(fileSystem.Connect(settings).Yes);
            string local = Path.Combine(folder, "upload.txt");
            File.WriteAllText(local, "sent");
            Assert.True(fileSystem.CopyFile(local, "/upload.txt").Yes);
            Assert.Equal("sent", File.ReadAllText(Path.Combine(serverRoot, "upload.txt")));
            Assert.False(fileSystem.CopyFile(local, "/missing/upload.txt").Yes);
        }
    }
}

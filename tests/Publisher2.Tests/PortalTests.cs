using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using App.ProjectCommands;
using Garnevo.Publisher2.Data.Model.Schemas;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Utilities.WebRefs.Publ;
using PublicationPortal;
using PublisherApi.Client;
using Stubs.PublPortal;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    [Collection("ServiceRegistry")]
    public class PortalTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p2portal" + Guid.NewGuid().ToString("N"));
        private readonly PortalServer portal;

        public PortalTests()
        {
            Directory.CreateDirectory(folder);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            portal = new PortalServer(port);
            // The program finds the portal by its setting.
            Garnevo.Utilities.WebRefs.Properties.Settings.Default["Garnevo_Utilities_WebRefs_Publ_API2"] = portal.Url;
        }

        public void Dispose()
        {
            PortalSession.Logout();
            portal.Dispose();
            ___codefort.ServiceLocator.Unregister<___codefort.AppState>();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A saved project with a page.
        /// </summary>
        private ProjectCommands CreateProject(string name)
        {
            return TestProjects.Create(folder, name, ProjectType.Magazine, 1);
        }

        [Fact]
        public void PublishingPutsTheBookOnThePortalAndKeepsItsIdWithTheProject()
        {
            PortalSession.SignIn("ann", "secret");
            var commands = CreateProject("Atlas");

            // The book is published first, as it was not.
            commands.SetOptions(new PortalPublication { Client = PortalSession.Client });

            PortalPublication kept = PortalPublication.Load(commands.ProjectFilePath);
            Assert.NotEqual(0, kept.BookId);
            string page = Path.Combine(commands.PublicationFolder, "Html5", "index.html");
            Assert.Equal(File.ReadAllText(page), new System.Net.WebClient().DownloadString(kept.Url));

            // Published again, the same publication is updated.
            File.WriteAllText(page, "<html>Atlas 2</html>");
            kept.Client = PortalSession.Client;
            commands.SetOptions(kept);
            Assert.Equal(kept.BookId, PortalPublication.Load(commands.ProjectFilePath).BookId);
            Assert.Equal("<html>Atlas 2</html>", new System.Net.WebClient().DownloadString(kept.Url));
            Assert.Single(PortalSession.Client.GetBookSets(ObjectScope.All, DataParts.Content, null).Books);
        }

        [Fact]
        public void TheManagerListsThePortalsPublicationsThroughTheRecycleBinAndCollections()
        {
            PortalSession.SignIn("ann", "secret");
            foreach (string name in new[] { "Atlas", "Globe" })
                PortalSession.Client.UpdateObject(new Book2 { Name = name });
            var library = new App.Library.LibraryService(PortalSession.Client);
            var scopes = library.GetScopes().ToList();
            Func<Media3.MediaItem, string[]> names = scope => library.GetCollections(scope).Wait().Select(book => book.Name).ToArray();
            Assert.Equal(new[] { "Atlas", "Globe" }, names(scopes[0]));
            var atlas = library.GetCollections(scopes[0]).Wait().First();

            library.Remove(new[] { atlas }, false).Wait();
            Assert.Equal(new[] { "Globe" }, names(scopes[0]));
            Assert.Equal(new[] { "Atlas" }, names(scopes[1]));
            library.Restore(new[] { atlas }).Wait();
            Assert.Empty(names(scopes[1]));
            library.GetItemInfo(new Book2 { Id = atlas.TemplateId, Name = "Atlas 2" }).Wait();
            Assert.Equal(new[] { "Atlas 2", "Globe" }, names(scopes[0]));

            int maps = library.SaveCollection(new SeriesCatalog.SeriesItem { Name = "Maps" });
            library.AddToCollection(new[] { atlas }, maps).Wait();
            var collection = library.GetScopes().Last();
            Assert.Equal("Maps", collection.Name);
            Assert.Equal(new[] { "Atlas 2" }, names(collection));
            library.RemoveFromCollection(new[] { atlas }, maps);
            Assert.Empty(names(collection));

            // A collection lists those of its publications that are not deleted.
            var globe = library.GetCollections(scopes[0]).Wait().Last();
            library.AddToCollection(new[] { atlas, globe }, maps).Wait();
            library.Remove(new[] { atlas }, true).Wait();
            Assert.Equal(new[] { "Globe" }, names(collection));
        }

        [Fact]
        public void AProjectIsRestoredFromItsPublicationOnThePortal()
        {
            PortalSession.SignIn("ann", "secret");
            CreateProject("Atlas").SetOptions(new PortalPublication { Client = PortalSession.Client });
            var manager = new Garnevo.Publisher2.ViewModels.PublicationManager.PublisherManager();
            var publication = new App.Library.LibraryService(PortalSession.Client).GetCollections(new Gallery.Ui.IconEntry("Publications", ObjectScope.All)).Wait().Single();

            string restored = manager.RestoreProject(publication, Path.Combine(folder, "work"));

            var commands = new ProjectCommands();
            commands.OpenProject(restored);
            Assert.Equal("Atlas", commands.Project.Name);
            Assert.Equal(1, commands.Project.Book.PagesCount);
        }

        [Fact]
        public void ATrialAccountSignsInAndLogoutEndsTheSession()
        {
            CreateTrialUserResponse account = PortalSession.CreateTrialAccount();
            Assert.False(string.IsNullOrEmpty(account.Email));
            PublisherServiceClient client = PortalSession.Client;
            Assert.Null(client.GetBookSets(ObjectScope.All, DataParts.Content, null).Error);

            PortalSession.Logout();
            Assert.Null(PortalSession.Client);
            Assert.Equal(KnownError.SessionIsNotAuthorized, client.GetBookSets(ObjectScope.All, DataParts.Content, null).Error.Number);
            Assert.ThrowsAny<Exception>(() => PortalSession.SignIn("", "secret"));
            Assert.Null(PortalSession.Client);
        }
    }
}

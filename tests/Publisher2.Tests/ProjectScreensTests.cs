using System;
using System.IO;
using System.Linq;
using App.ProjectCommands;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Repository;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The work beneath the project window's new project, export and file drop (the windows are
    /// WPF, which Mono cannot run).
    /// </summary>
    [Collection("ServiceRegistry")]
    public class ProjectScreensTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p2screens" + Guid.NewGuid().ToString("N"));

        public ProjectScreensTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            ___codefort.ServiceLocator.Unregister<___codefort.AppState>();
            Directory.Delete(folder, true);
        }

        private ProjectCommands CreateProject(string name, ProjectType type, int pages)
        {
            return TestProjects.Create(folder, name, type, pages);
        }

        [Fact]
        public void ANewProjectReopensWithItsTypesSettings()
        {
            CreateProject("Album", ProjectType.PhotoAlbum, 0);
            CreateProject("Magazine", ProjectType.Magazine, 0);

            var album = new ProjectCommands();
            album.OpenProject(Path.Combine(folder, "Album.p2bp"));
            Assert.True(album.Project.Book.IsSinglePageMode);
            Assert.Equal(ProjectType.PhotoAlbum, album.Project.Type);
            var magazine = new ProjectCommands();
            magazine.OpenProject(Path.Combine(folder, "Magazine.p2bp"));
            Assert.False(magazine.Project.Book.IsSinglePageMode);
        }

        [Fact]
        public void AnExportedArchiveOpensFromTheStartPageAsTheSameProject()
        {
            var commands = CreateProject("Atlas", ProjectType.Magazine, 2);
            commands.Project.Book.Pages.Last().DisplayNumber = "back";
            commands.SaveProject(commands.ProjectFilePath);
            string archive = Path.Combine(folder, "shared", "Atlas.p2bpa");
            Directory.CreateDirectory(Path.GetDirectoryName(archive));
            commands.ExportProject(archive);

            // What the start page does with an archive it opens: unpack it beside it, open its project.
            string project = new FileStoragePath(archive).Store();
            Assert.Equal(Path.Combine(folder, "shared", "Atlas", "Atlas.p2bp"), project);
            var opened = new ProjectCommands();
            opened.OpenProject(project);
            Assert.Equal(2, opened.Project.Book.PagesCount);
            Assert.Equal("back", opened.Project.Book.Pages.Last().DisplayNumber);
        }

        [Fact]
        public void DroppedFilesStopAtTheImportsPageCapWithItsError()
        {
            var commands = CreateProject("Atlas", ProjectType.Magazine, 1);
            var dropped = new FileSources2.SourceFileCatalog(null, VideoFormats.VideoFormat.Html5);
            dropped.SourceFiles.Add(new FileInfo(Path.Combine(folder, "Atlas-page0.png")));

            // The cap is a hidden number, so reading it fails: the import stops there, adding nothing.
            Assert.Throws<FormatException>(() => commands.Import(dropped));
            Assert.Equal(1, commands.Project.Book.PagesCount);
        }
    }
}

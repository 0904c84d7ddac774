using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using App.ProjectCommands;
using Garnevo.Publisher2.Data.Model.Schemas;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// Projects of the program's own making for the tests: a saved book of the type in the folder,
    /// with a page per image, open in the commands returned.
    /// </summary>
    internal static class TestProjects
    {
        public static ProjectCommands Create(string folder, string name, ProjectType type, int pages)
        {
            string path = Path.Combine(folder, name + ".p2bp");
            var commands = new ProjectCommands { ProjectFilePath = path };
            commands.CreateProject(type, true);
            for (int i = 0; i < pages; i++)
            {
                string image = Path.Combine(folder, name + "-page" + i + ".png");
                using (var bitmap = new Bitmap(40, 60))
                    bitmap.Save(image, ImageFormat.Png);
                commands.Project.Book.AddPage(new PageSource(new Size(40, 60)), -1, null, new PageImportOptions { SourcePath = image });
            }
            commands.SaveProject(path);
            return commands;
        }
    }

    [Collection("ServiceRegistry")]
    public class ProjectWindowTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p2project" + Guid.NewGuid().ToString("N"));

        public ProjectWindowTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            ___codefort.ServiceLocator.Unregister<___codefort.AppState>();
            Directory.Delete(folder, true);
        }

        private ProjectCommands CreateProjectWithPages(string path, int pages)
        {
            return TestProjects.Create(folder, Path.GetFileNameWithoutExtension(path), ProjectType.Magazine, pages);
        }

        [Fact]
        public void AProjectIsSavedAndReopensWithItsPagesAndChanges()
        {
            string path = Path.Combine(folder, "Atlas.p2bp");
            var commands = CreateProjectWithPages(path, 3);
            Assert.Same(commands.Project.Book, PublicationInformation.CurrentBook);

            var reopened = new ProjectCommands();
            reopened.OpenProject(path);
            Assert.Equal(new[] { 1, 2, 3 }, reopened.Project.Book.Pages.Select(page => page.PageNumber));
            Assert.False(reopened.Project.HasUnsavedChanges);

            reopened.Project.Book.Pages.Last().DisplayNumber = "iii";
            Assert.True(reopened.Project.HasUnsavedChanges);
            reopened.SaveProject(path);
            Assert.False(reopened.Project.HasUnsavedChanges);

            var third = new ProjectCommands();
            third.OpenProject(path);
            Assert.Equal("iii", third.Project.Book.Pages.Last().DisplayNumber);
            Assert.Equal("Atlas", third.Project.Name);
        }

        [Fact]
        public void RemovedPagesLeaveTheBookAndItsSavedProject()
        {
            string path = Path.Combine(folder, "Atlas.p2bp");
            CreateProjectWithPages(path, 3);
            var commands = new ProjectCommands();
            commands.OpenProject(path);
            Book book = commands.Project.Book;
            int changes = 0;
            book.PagesChanged += (sender, e) => changes++;

            commands.RemovePages(new[] { book.Pages.ElementAt(1) });
            Assert.True(changes > 0);
            Assert.Equal(new[] { 1, 3 }, book.Pages.Select(page => page.PageNumber));
            commands.SaveProject(path);

            commands.OpenProject(path);
            Assert.Equal(2, commands.Project.Book.PagesCount);
        }

        [Fact]
        public void AReopenedBookFollowsItsComputedPageNumbers()
        {
            string path = Path.Combine(folder, "Atlas.p2bp");
            CreateProjectWithPages(path, 3);
            var commands = new ProjectCommands();
            commands.OpenProject(path);
            Book book = commands.Project.Book;

            commands.RemovePages(new[] { book.Pages.First() });
            Assert.Equal(new[] { "1", "2" }, book.Pages.Select(page => page.DisplayNumber));
            book.NumerationOffset = 1;
            Assert.Equal(new[] { "", "1" }, book.Pages.Select(page => page.DisplayNumber));
        }

        [Fact]
        public void RenumberedPagesReachThePageListAndTheSavesProgress()
        {
            string path = Path.Combine(folder, "Atlas.p2bp");
            CreateProjectWithPages(path, 3);
            var commands = new ProjectCommands();
            commands.OpenProject(path);
            var thumbnail = new PageThumbnails.PageThumbnailViewModel(commands.Project.Book.Pages.Last());
            string announced = null;
            thumbnail.PropertyChanged += (sender, e) => announced = e.PropertyName;
            commands.Project.Book.NumerationOffset = 1;
            Assert.Equal("Label", announced);
            Assert.Equal("2", thumbnail.Label);

            double progress = 0;
            commands.Reporter = new ___codefort.ProgressCallback((current, total) => progress = (double)current / total);
            commands.SaveProject(path);
            Assert.Equal(1, progress);
        }

        [Fact]
        public void AMissingOrDamagedProjectFileLeavesTheOpenProjectAsItWas()
        {
            string path = Path.Combine(folder, "Atlas.p2bp");
            var commands = CreateProjectWithPages(path, 2);
            Assert.Throws<FileNotFoundException>(() => commands.OpenProject(Path.Combine(folder, "none.p2bp")));
            string damaged = Path.Combine(folder, "damaged.p2bp");
            File.WriteAllText(damaged, "<ProjectInfo");
            Assert.ThrowsAny<Exception>(() => commands.OpenProject(damaged));
            Assert.Equal(path, commands.Project.FilePath);
            Assert.Same(commands.Project.Book, PublicationInformation.CurrentBook);
            Assert.Equal(2, commands.Project.Book.PagesCount);
        }

        [Fact]
        public void SaveAsGoesOnFromTheNewFileAndLeavesTheOldOne()
        {
            string path = Path.Combine(folder, "Atlas.p2bp");
            var commands = CreateProjectWithPages(path, 2);
            commands.Project.Book.Pages.First().DisplayNumber = "cover";
            string copy = Path.Combine(folder, "Copy.p2bp");
            commands.SaveProject(copy);
            Assert.Equal(copy, commands.ProjectFilePath);
            commands.Project.Book.Pages.First().DisplayNumber = "first";
            commands.SaveProject(copy);

            var old = new ProjectCommands();
            old.OpenProject(path);
            Assert.NotEqual("cover", old.Project.Book.Pages.First().DisplayNumber);
            old.OpenProject(copy);
            Assert.Equal("first", old.Project.Book.Pages.First().DisplayNumber);
            Assert.Equal(2, old.Project.Book.PagesCount);
        }
    }
}

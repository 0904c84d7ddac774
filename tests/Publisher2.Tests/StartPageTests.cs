using System;
using System.IO;
using System.Linq;
using App.ProjectCommands;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Repository;
using Garnevo.Publisher2.ViewModels.PublicationManager;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The logic beneath the start page (StartPageViewModels): the recent projects tree, its pins,
    /// removing from the recents, the containing folder, the check of dropped files and the merge
    /// of a master into a new project.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class StartPageTests
    {
        private static readonly string A = Path.Combine(Path.GetTempPath(), "start-a");
        private static readonly string B = Path.Combine(Path.GetTempPath(), "start-b");

        /// <summary>
        /// History with a/one, b/two, a/three opened in that order (a/three newest).
        /// </summary>
        private static UserPreferences.HistoryPreferences History()
        {
            var history = new UserPreferences().History;
            history.AddRecentProject(Path.Combine(A, "one.p2bp"));
            history.AddRecentProject(Path.Combine(B, "two.p2bp"));
            history.AddRecentProject(Path.Combine(A, "three.p2bp"));
            return history;
        }

        private static System.Collections.Generic.List<TreeOfPathsFolder> Tree(UserPreferences.HistoryPreferences history)
        {
            return TreeOfPathsFolder.FromPaths(history.RecentProjectsPaths, history.PinnedProjectsPaths);
        }

        [Fact]
        public void RecentTree_HoldsTheProjectsUnderTheirFoldersNewestFirst()
        {
            var tree = Tree(History());
            Assert.Equal(new[] { A, B }, tree.Select(folder => folder.Name));
            Assert.Null(tree[0].File);
            Assert.Equal(new[] { "three.p2bp", "one.p2bp" }, tree[0].Files.Select(file => file.Name));
            Assert.Equal(Path.Combine(A, "three.p2bp"), tree[0].Files[0].OpenRecentArgs.AbsPath);
        }

        [Fact]
        public void Pins_MarkTheNodesAsStartPageViewModelKeysThemAndPutThemFirst()
        {
            var history = History();
            var tree = Tree(history);
            history.PinProject(tree[1].Folder.Path.FullName);
            history.PinProject(tree[0].Files[1].File.FullPath_ButChangeExtensionToMastF);

            tree = Tree(history);
            Assert.Equal(new[] { true, false }, tree.Select(folder => folder.IsPinned));
            Assert.Equal(B, tree[0].Name);
            Assert.Equal(new[] { "one.p2bp", "three.p2bp" }, tree[1].Files.Select(file => file.Name));
            Assert.True(tree[1].Files[0].IsPinned);
        }

        [Fact]
        public void Pins_IgnoreLetterCaseAndTheProjectExtension()
        {
            var history = new UserPreferences().History;
            string both = Path.Combine(A, "Book.p2bpp");
            history.AddRecentProject(both);
            // A file holding a publication is pinned under its project file's path, in other case.
            history.PinProject(Path.ChangeExtension(both, ".p2bp").ToUpperInvariant());
            Assert.True(Tree(history)[0].Files[0].IsPinned);

            // Unpinning with the tree's own path takes the pin whatever its stored case.
            history.UnpinProject(Path.ChangeExtension(both, ".p2bp"));
            Assert.Empty(history.PinnedProjectsPaths);
            Assert.False(Tree(history)[0].Files[0].IsPinned);
        }

        [Fact]
        public void RemoveFromRecents_TakesAFileOrEveryProjectOfAFolder()
        {
            var history = History();
            ITreeOfPathsNode file = Tree(history)[0].Files[1];
            file.RemoveFromRecents(history);
            Assert.Equal(new[] { Path.Combine(A, "three.p2bp"), Path.Combine(B, "two.p2bp") }, history.RecentProjectsPaths);

            ITreeOfPathsNode folder = Tree(history)[0];
            folder.RemoveFromRecents(history);
            Assert.Equal(new[] { Path.Combine(B, "two.p2bp") }, history.RecentProjectsPaths);
        }

        [Fact]
        public void DroppedFiles_PassOnlyWhenEachIsAProjectArchiveOrPublication()
        {
            Assert.True(DroppedProjectFiles.AreAllAllowed(new[] { "a.p2bp", "b.p2bpa", "c.p2bpp" }));
            Assert.True(DroppedProjectFiles.AreAllAllowed(new[] { Path.Combine(A, "BOOK.P2BP") }));
            Assert.False(DroppedProjectFiles.AreAllAllowed(new[] { "a.p2bp", "b.pdf" }));
            Assert.False(DroppedProjectFiles.AreAllAllowed(new[] { "p2bp" }));
        }

        [Fact]
        public void AMasterMergesIntoANewProjectUnderANameThatDoesNotClash()
        {
            string folder = Path.Combine(Path.GetTempPath(), "p2merge" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var master = TestProjects.Create(folder, "Atlas", ProjectType.Magazine, 2);
            master.Project.Book.NumerationOffset = 1;
            master.SaveProject(master.ProjectFilePath);
            master.CloseProject();
            string work = Path.Combine(folder, "work");
            var manager = new PublisherManager();

            Assert.Equal(Path.Combine(work, "Atlas.p2bp"), manager.MergeMaster(master.ProjectFilePath, work));
            string merged = manager.MergeMaster(master.ProjectFilePath, work);
            Assert.Equal(Path.Combine(work, "Atlas 2.p2bp"), merged);
            var commands = new ProjectCommands();
            commands.OpenProject(merged);
            Assert.Equal(2, commands.Project.Book.PagesCount);
            Assert.Equal(1, commands.Project.Book.NumerationOffset);
            commands.CloseProject();
            Directory.Delete(folder, true);
        }
    }
}

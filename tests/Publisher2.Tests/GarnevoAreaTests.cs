using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Fonts.Metadata;
using Garnevo.Publisher2;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Logic.Ftp;
using Garnevo.Publisher2.Shared.Utility;
using Garnevo.Publisher2.ViewModels.Main.StartPage;
using Garnevo.Utilities.Operations;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The preferences, paths and operations of 006/src/Garnevo.
    /// </summary>
    [Collection("Settings")]
    public class GarnevoAreaTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "garnevo-area-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private string PreferencesFile
        {
            get { return Path.Combine(folder, "prefs", "UserPreferences.xml"); }
        }

        [Fact]
        public void UserPreferences_AreStoredAndReadBack()
        {
            UserPreferences preferences;
            Assert.False(UserPreferences.TryFetch(PreferencesFile, out preferences));
            preferences.View.IsToolbarVisible = false;
            preferences.View.LastOpenedTab = StartPageTab.QuickStart;
            preferences.PageBrowser.ThumbScale = 0.5;
            preferences.Paths.ImportPath = @"C:\in";
            preferences.History.AddRecentProject("a.p2bp");
            preferences.History.AddRecentFont(new SwfFontInfo("Arial", 12, true, false));
            preferences.Publ.SetColumnSize("Name", 120);
            preferences.Save();

            UserPreferences read;
            Assert.True(UserPreferences.TryFetch(PreferencesFile, out read));
            Assert.False(read.View.IsToolbarVisible);
            Assert.True(read.View.IsFileVisible);
            Assert.Equal(0.5, read.PageBrowser.ThumbScale);
            Assert.Equal(@"C:\in", read.Paths.ImportPath);
            Assert.Equal(new[] { "a.p2bp" }, read.History.RecentProjectsPaths);
            Assert.Equal(new SwfFontInfo("Arial", 12, true, false), read.History.RecentFonts.Single());
            Assert.Equal("120", read.Publ.ColumnSizes.Single(entry => entry.Key == "Name").Value);
            Assert.NotNull(read.Version);
        }

        [Fact]
        public void UserPreferences_UnreadableFileGivesTheDefaults()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));
            File.WriteAllText(PreferencesFile, "<UserPreferences><View");
            UserPreferences preferences;
            Assert.False(UserPreferences.TryFetch(PreferencesFile, out preferences));
            Assert.True(preferences.View.IsToolbarVisible);
            Assert.True(preferences.View.IsInformationVisible);
            Assert.Equal(StartPageTab.QuickStart, preferences.View.LastOpenedTab);
            Assert.Equal(0.85, preferences.PageBrowser.ThumbScale);
            Assert.Equal(PreferencesFile, preferences.FilePath);
        }

        [Fact]
        public void AppPreferences_AreStoredAndLoadedBackWithDefaultsForTheRest()
        {
            string file = Path.Combine(folder, "prefs", "AppPreferences.xml");
            AppPreferences preferences;
            Assert.False(AppPreferences.TryFetch(file, out preferences));
            Assert.True(preferences.Common.ShowTooLargeFileWarning);
            Assert.True(preferences.Upload.SaveByDefault);
            preferences.Common.ShowTooLargeFileWarning = false;
            preferences.Common.DocsFolderPath = @"C:\docs";
            preferences.Upload.FtpServers.Add("ftp.example.org");
            preferences.Save();

            AppPreferences read;
            Assert.True(AppPreferences.TryFetch(file, out read));
            Assert.False(read.Common.ShowTooLargeFileWarning);
            Assert.Equal(@"C:\docs", read.Common.DocsFolderPath);
            Assert.Equal(new[] { "ftp.example.org" }, read.Upload.FtpServers);
            Assert.True(read.Upload.SaveByDefault);

            preferences.Common.DocsFolderPath = @"C:\other";
            preferences.Load();
            Assert.Equal(@"C:\docs", preferences.Common.DocsFolderPath);
        }

        [Fact]
        public void History_KeepsEachProjectAndFontOnceNewestFirst()
        {
            var history = new UserPreferences().History;
            history.AddRecentProject("a");
            history.AddRecentProject("b");
            history.AddRecentProject("a");
            Assert.Equal(new[] { "a", "b" }, history.RecentProjectsPaths);
            history.PinProject("b");
            history.PinProject("b");
            Assert.Equal(new[] { "b" }, history.PinnedProjectsPaths);
            history.UnpinProject("b");
            Assert.Empty(history.PinnedProjectsPaths);

            history.AddRecentFont(new SwfFontInfo("Arial", 10, false, false));
            history.AddRecentFont(new SwfFontInfo("Tahoma", 10, false, false));
            history.AddRecentFont(new SwfFontInfo("Arial", 10, false, false));
            Assert.Equal(new[] { "Arial", "Tahoma" }, history.RecentFonts.Select(font => font.Name));
            history.RemoveRecentFont(new SwfFontInfo("Tahoma", 10, false, false));
            Assert.Single(history.RecentFonts);
        }

        [Fact]
        public void PublishingPreferences_ReplaceColumnEntries()
        {
            var publ = new UserPreferences().Publ;
            publ.SetColumnSize("Name", 100);
            publ.SetColumnSize("Name", 150);
            Assert.Equal("150", publ.ColumnSizes.Single().Value);
            publ.SetColumnHidden("Date", true);
            Assert.True(publ.IsColumnHidden("Date"));
            publ.SetColumnHidden("Date", false);
            Assert.False(publ.IsColumnHidden("Date"));
        }

        [Fact]
        public void ViewPreferences_SettersAnnounceTheirPanel()
        {
            var view = new UserPreferences().View;
            var changed = new List<string>();
            view.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.True((view.VisibleFlags & UserPreferences.ViewPreferences.Flags.IsInformationPanelVisible) != 0);
            view.IsInformationVisible = false;
            Assert.Equal(new[] { "IsInformationVisible" }, changed);
            Assert.Equal((UserPreferences.ViewPreferences.Flags)0, view.VisibleFlags & UserPreferences.ViewPreferences.Flags.IsInformationPanelVisible);
            view.IsSkinEditorTabVisible = true;
            Assert.True(view.IsSkinEditorTabVisible);
        }

        [Fact]
        public void Globals_WorkFolderDefaultsUnderTheUsersDocuments()
        {
            Assert.Equal(Path.Combine(Globals.PersonalPath, Globals.ProductName), Globals.DefaultWorkFolderPath);
            string workFolder = Globals.WORK_FOLDER_PATH;
            Assert.Equal(Globals.DefaultWorkFolderPath, workFolder);
            Assert.Equal(Path.Combine(Globals.AppDataPath, "UserPreferences.xml"), Globals.UserPreferencesPath);
            Assert.StartsWith(Globals.AppDataPath, Globals.LogFolderPath);
        }

        [Fact]
        public void TryMultipleTimes_RetriesUntilTheLastAttempt()
        {
            int calls = 0;
            var retried = new List<Exception>();
            Exception failure = null;
            Assert.False(CornerCases.TryMultipleTimes(() => { calls++; throw new IOException("busy " + calls); }, retried.Add, ex => failure = ex));
            Assert.Equal(CornerCases.DefaultAttempts, calls);
            Assert.Equal(2, retried.Count);
            Assert.Equal("busy 3", failure.Message);

            calls = 0;
            Assert.True(CornerCases.TryMultipleTimes(() => { if (++calls == 1) throw new IOException(); }, null, null));
            Assert.Equal(2, calls);
        }

        [Fact]
        public void BackgroundOperation_EndsFinishedCanceledOrFailed()
        {
            var ends = new List<string>();
            BackgroundOperation finished = OperationFactory.CreateOperation(context => context.SetResult(42), false);
            OperationFactory.AddFinishedEvent(finished, (s, e) => ends.Add("finished " + e.Result));
            OperationFactory.RegisterOperation(finished).Execute();

            BackgroundOperation canceled = OperationFactory.CreateOperation(context => { if (context.CancellationPending) context.Cancel(); }, false);
            OperationFactory.AddCanceledEvent(canceled, (s, e) => ends.Add("canceled"));
            OperationFactory.CancelOperation(canceled);
            canceled.Execute();

            BackgroundOperation failed = OperationFactory.CreateOperation(context => { throw new InvalidOperationException("broken"); }, false);
            OperationFactory.AddFailedEvent(failed, (s, e) => ends.Add("failed " + e.Error.Message));
            failed.Execute();

            Assert.Equal(new[] { "finished 42", "canceled", "failed broken" }, ends);
            Assert.DoesNotContain(finished, OperationFactory.RunningOperations);
        }

        [Fact]
        public void FolderPathValidator_RejectsNamesWithForbiddenCharacters()
        {
            string message;
            Assert.True(FolderPathValidator.IsValidPath("/pub/books", out message));
            Assert.False(FolderPathValidator.IsValidName("a|b", out message));
            Assert.NotEmpty(message);
            Assert.False(FolderPathValidator.IsValidPath("/pub/a|b", out message));
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.ViewModels;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The settings dialog (AppInstance.OpenSettings, AppSettingsViewModel) is WPF, which Mono cannot
    /// run; these tests run the preferences work beneath it: what OK stores and Cancel drops, the
    /// per-tab reset and the folder check.
    /// </summary>
    [Collection("Settings")]
    public class SettingsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private AppPreferences Fetch()
        {
            AppPreferences preferences;
            AppPreferences.TryFetch(Path.Combine(folder, "AppPreferences.xml"), out preferences);
            preferences.Initialize();
            return preferences;
        }

        [Fact]
        public void OkStoresTheChoicesAndCancelDropsThem()
        {
            // What the dialog's OK sets, then what OpenSettings does on OK (Apply) and on any other end (Revert).
            AppPreferences preferences = Fetch();
            var profile = new PdfImportSettings.ImportProfile { Id = "p1", Name = "Plain" };
            preferences.ImportProfiles.AddProfile(profile);
            preferences.ImportProfiles.Default = profile;
            preferences.PublicationSkins.BookPublicationSkin = "Classic";
            preferences.Common.CurrentCultureName = "de";
            preferences.Apply();

            AppPreferences stored = Fetch();
            Assert.Equal("p1", stored.ImportProfiles.Default.Id);
            Assert.Equal("Classic", stored.PublicationSkins.BookPublicationSkin);
            Assert.Equal("de", stored.Common.CurrentCulture.Name);

            preferences.PublicationSkins.BookPublicationSkin = "Other";
            preferences.ImportProfiles.Default = null;
            preferences.Revert();
            Assert.Equal("Classic", preferences.PublicationSkins.BookPublicationSkin);
            Assert.Equal("p1", preferences.ImportProfiles.Default.Id);
        }

        [Fact]
        public void ResetGivesOneTabItsDefaultsAndKeepsTheOthers()
        {
            AppPreferences preferences = Fetch();
            AppPreferences.CommonSettings common = preferences.Common;
            common.ShowTooLargeFileWarning = false;
            common.DocsFolderPath = "/docs";
            preferences.System.AutoDownloadUpdates = false;
            preferences.PublicationSkins.MagazinePublicationSkin = "Classic";

            preferences.ResetCommon();
            // In place: the dialog's bindings to the section see the defaults.
            Assert.Same(common, preferences.Common);
            Assert.Equal(new AppPreferences.CommonSettings(), preferences.Common);
            Assert.False(preferences.System.AutoDownloadUpdates);

            preferences.ResetSystem();
            Assert.Equal(new AppPreferences.SystemSettings(), preferences.System);
            Assert.Equal("Classic", preferences.PublicationSkins.MagazinePublicationSkin);

            preferences.ResetPublicationSkins();
            Assert.Equal(new AppPreferences.PublicationSkinSettings(), preferences.PublicationSkins);

            preferences.ImportProfiles.AddProfile(new PdfImportSettings.ImportProfile { Id = "p1" });
            Assert.NotEqual(new AppPreferences.ImportProfilesSettings(), preferences.ImportProfiles);
            preferences.ResetImportProfiles();
            Assert.Equal(new AppPreferences.ImportProfilesSettings(), preferences.ImportProfiles);
        }

        [Fact]
        public void FolderMustBeAFullPath()
        {
            var check = new ValidationContext();
            Assert.True(check.Validate(Path.GetTempPath(), CultureInfo.InvariantCulture).IsValid);
            Assert.False(check.Validate("docs/publications", CultureInfo.InvariantCulture).IsValid);
            var empty = check.Validate("", CultureInfo.InvariantCulture);
            Assert.False(empty.IsValid);
            Assert.False(string.IsNullOrEmpty(empty.ErrorContent as string));
        }

        [Fact]
        public void AWorkFolderChosenInTheSettingsTakesEffectAtTheNextStart()
        {
            var settings = Garnevo.Publisher2.Properties.Settings.Default;
            string before = settings.WorkFolderPath;
            try
            {
                settings.MigrationWorkFolder = Path.Combine(Path.GetTempPath(), "P2Work");
                Launcher.Program.SwitchWorkFolder();
                Assert.Equal(Path.Combine(Path.GetTempPath(), "P2Work"), settings.WorkFolderPath);
                Assert.Equal(string.Empty, settings.MigrationWorkFolder);
            }
            finally
            {
                settings.WorkFolderPath = before;
                settings.Save();
            }
        }
    }
}

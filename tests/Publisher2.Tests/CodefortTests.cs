using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ___codefort;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The operations, progress and report entries of ___codefort and the top of 006/src.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class CodefortTests
    {
        private class Converter : IBackupCreator
        {
            private readonly bool succeeds;
            public readonly List<string> Inputs = new List<string>();
            public readonly List<double> ProgressSeen = new List<double>();

            public Converter(bool succeeds)
            {
                this.succeeds = succeeds;
            }

            public ConversionResult Convert(string sourceFilePath, ExecutableOperation operation)
            {
                Inputs.Add(sourceFilePath);
                ProgressSeen.Add(operation.Progress);
                return new ConversionResult(succeeds, sourceFilePath + ".next");
            }
        }

        private class CopyingBackupCreator : BackupCreator
        {
            public override bool CreateBackup(string sourceFilePath, BackupOperation operation)
            {
                File.Copy(sourceFilePath, Path.Combine(operation.BackupFolderPath, Path.GetFileName(sourceFilePath)));
                return true;
            }
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "codefort-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ConverterChainHandsEachOutputOnAndReportsProgressByStep()
        {
            var first = new Converter(true);
            var second = new Converter(true);
            var chain = new ConverterChain("book.xml", new IBackupCreator[] { first, second }, "backup");
            bool completed = false;
            chain.Completed += (sender, args) => completed = true;

            chain.Execute();

            Assert.Equal(new[] { "book.xml" }, first.Inputs);
            Assert.Equal(new[] { "book.xml.next" }, second.Inputs);
            Assert.Equal(new[] { 0d }, first.ProgressSeen);
            Assert.Equal(new[] { 50d }, second.ProgressSeen);
            Assert.Equal(100d, chain.Progress);
            Assert.True(((ConversionResult)chain.ExecutionResult).Success);
            Assert.True(completed);
        }

        [Fact]
        public void ConverterChainStopsAtTheFirstFailure()
        {
            var failing = new Converter(false);
            var next = new Converter(true);
            var chain = new ConverterChain("book.xml", new IBackupCreator[] { failing, next }, "backup");

            chain.Execute();

            Assert.Empty(next.Inputs);
            Assert.False(((ConversionResult)chain.ExecutionResult).Success);
            Assert.True(chain.IsCompleted);
        }

        [Fact]
        public void ProgressStepsShareTheWholeByWeight()
        {
            var manager = new ProgressManager();
            var small = new ProgressStep(1);
            var large = new ProgressStep(3);
            manager.Add(small);
            manager.AddStep(large);

            Assert.Equal(0d, manager.GetProgressInfo(small).Start());
            Assert.Equal(25d, manager.GetProgressInfo(small).Complete());
            Assert.Equal(25d, manager.GetProgressInfo(large).Start());
            Assert.Equal(100d, manager.GetProgressInfo(large).Complete());
            Assert.Equal(62.5d, manager.GetProgressInfo(large).At(0.5));
            Assert.Throws<InvalidOperationException>(() => manager.GetProgressInfo(new ProgressStep(1)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ProgressStep(-1));
        }

        [Fact]
        public void SourceBackupEmptiesAnExistingFolderBeforeTheBackup()
        {
            string folder = NewFolder();
            string backups = Path.Combine(folder, "backup");
            Directory.CreateDirectory(backups);
            File.WriteAllText(Path.Combine(backups, "old.xml"), "old");
            string source = Path.Combine(folder, "book.xml");
            File.WriteAllText(source, "book");
            try
            {
                var backup = new SourceBackupOperation(source, new CopyingBackupCreator(), backups);

                backup.Execute();

                Assert.Equal(new[] { "book.xml" }, Directory.GetFiles(backups).Select(Path.GetFileName).ToArray());
                Assert.Equal(true, backup.ExecutionResult);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SourceBackupCreatesAMissingFolder()
        {
            string folder = NewFolder();
            string backups = Path.Combine(folder, "backup");
            string source = Path.Combine(folder, "book.xml");
            File.WriteAllText(source, "book");
            try
            {
                new SourceBackupOperation(source, new CopyingBackupCreator(), backups).Execute();

                Assert.True(File.Exists(Path.Combine(backups, "book.xml")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void OnlyACancellableOperationTakesACancel()
        {
            var cancellable = new CancelableOperation();
            var plain = new PlainOperation();

            cancellable.Cancel();
            plain.Cancel();

            Assert.True(cancellable.CancellationPending);
            Assert.False(plain.CancellationPending);
        }

        [Fact]
        public void ReportEntriesGiveSizesInTheLargestUnitAndFilterByLevel()
        {
            var entry = new LocalFolderInfo("Local", 1536);

            Assert.Equal(new[] { "Local", "1.5 KB" }, entry.Properties.Select(p => p.Value).ToArray());
            Assert.Equal("512 B", ReportEntryBase.FormatSize(512));
            Assert.Equal("3.0 GB", ReportEntryBase.FormatSize(3L * 1024 * 1024 * 1024));
            Assert.Equal(2, entry.GetProperties(LogLevel.Info).Count());
            Assert.Empty(entry.GetProperties(LogLevel.Warning));
        }

        [Fact]
        public void AnImportProfileReadBackClonesWithANewIdAndItsOwnSettings()
        {
            var profile = (ImportProfile2)Activator.CreateInstance(typeof(ImportProfile2), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { false }, null);
            profile.Id = "first";
            profile.Name = "Print";
            profile.Settings.QualityProfileId = "high";
            profile.Settings.ExtractionPreset.SetExtractDPI(300);
            profile.Settings.ExtractionPreset.SetImageSubSampling(2);
            profile.Settings.RasterizationPreset.SetImageQuality(85);

            var read = Garnevo.Utilities.XmlSerialization.SerializationHelper.Deserialize<ImportProfile2>(Garnevo.Utilities.XmlSerialization.SerializationHelper.Serialize(profile));
            var clone = (ImportProfile2)read.Clone();

            Assert.Equal("Print", clone.Name);
            Assert.Equal("high", clone.Settings.QualityProfileId);
            Assert.Equal(300, clone.Settings.ExtractionPreset.ExtractDPI);
            Assert.Equal(2, clone.Settings.ExtractionPreset.GetImageSubSampling());
            Assert.Equal(85, clone.Settings.RasterizationPreset.GetImageQuality());
            Assert.NotEqual("first", clone.Id);
            Assert.True(Guid.TryParse(clone.Id, out _));
            Assert.NotSame(read.Settings.ExtractionPreset, clone.Settings.ExtractionPreset);
        }

        [Fact]
        public void TheOpenProjectGoesIntoTheReportContextOnceRegistered()
        {
            ServiceLocator.ReleaseAll();
            try
            {
                var context = new ProjectServiceRegistrar();
                Assert.Empty(context.Entries);

                ServiceLocator.Register(new AppState { Settings = new { Name = "Atlas" } });

                ProjectInfo2 entry = Assert.IsType<ProjectInfo2>(Assert.Single(context.Entries));
                Assert.Equal("Atlas", entry.Properties.Single().Value);
            }
            finally
            {
                ServiceLocator.ReleaseAll();
            }
        }
    }
}

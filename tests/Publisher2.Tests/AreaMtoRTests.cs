using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfPages;
using ProjectData;
using Properties.Typed;
using PublicationPreview;
using TallComponents.PDF.Shapes;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;
using Garnevo.Publisher2.Projects.ProjectBase;
using Logger = Garnevo.Publisher2.Debugging.Logger;

namespace Publisher2.Tests
{
    public class AreaMtoRTests
    {
        private sealed class IntProperty : TypedProperty<int>
        {
            protected override int parseDefaultValue(string value) { return int.Parse(value); }
            public override void ParseValue(string value) { Value = int.Parse(value); }
        }

        private static string PdfWithOneImage()
        {
            var png = new MemoryStream();
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(png, ImageFormat.Png);
            var builder = new PdfDocumentBuilder();
            builder.AddPage(595, 842).AddPng(png.ToArray(), new PdfRectangle(72, 600, 172, 700));
            var path = Path.Combine(ExeRunner.NewFolder(), "page.pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        [Fact]
        public void PdfPageWrapper_GivesACopyOfThePageWithoutItsImages()
        {
            var source = new TallComponents.PDF.Document(PdfWithOneImage()).Pages[0];

            var copy = new PdfPageWrapper(source).GetPage();

            Assert.Empty(copy.Graphics.Shapes);
            Assert.IsType<ImageShape>(source.Graphics.Shapes.Single());
            Assert.Empty(new PdfPageWrapper(PdfWithOneImage(), 0).GetPage().Graphics.Shapes);
        }

        [Fact]
        public void RecordStore_FindsAProjectByItsIdWhateverItsKey()
        {
            var id = Guid.NewGuid();
            var store = new RecordStorage.RecordStore();
            store.SetRecordMap(new Dictionary<Guid, LocalProjectInfo> { { Guid.NewGuid(), new LocalProjectInfo { ProjectId = id, Name = "Guide" } } });

            Assert.Equal("Guide", store.Get(id).Name);
            Assert.Null(store.Get(Guid.NewGuid()));
        }

        [Fact]
        public void PreviewController_NavigatesInsideTheOutputFolderUnlessAListenerCancels()
        {
            var folder = ExeRunner.NewFolder();
            var controller = new ProjectPreviewController(new System.IO.Abstractions.FileSystem().DirectoryInfo.FromDirectoryName(folder));
            var cancel = true;
            controller.NavigatingTo += (sender, e) => e.Cancel = cancel;

            controller.NavigateTo(Path.Combine("Html5", "index.html"));
            Assert.Null(controller.NavigatedTo);

            cancel = false;
            controller.NavigateTo(Path.Combine("Html5", "index.html"));
            Assert.Equal(Path.Combine(folder, "Html5", "index.html"), controller.NavigatedTo.LocalPath);
        }

        [Fact]
        public void Logger_FillsNamedValuesInOrderAndKeepsTheRest()
        {
            Assert.Equal("Preview of Guide began at 10:00 and ended at {EndTime}.",
                Logger.Fill("Preview of {ProjectFolder} began at {StartTime} and ended at {EndTime}.", new object[] { "Guide", "10:00" }));
        }

        [Fact]
        public void ProjectTypeNames_AreInTheProgramsResourcesForEveryTypeButNone()
        {
            // The new-project wizard's type list (ProjectTypeItem) reads them under the type's name.
            var names = Enum.GetValues(typeof(ProjectType)).Cast<ProjectType>()
                .ToDictionary(type => type, type => Garnevo.Publisher2.Properties.Resources.ResourceManager.GetString(type + "TypeName"));

            Assert.Null(names[ProjectType.None]);
            Assert.Equal("Photo album", names[ProjectType.PhotoAlbum]);
            Assert.All(names.Where(name => name.Key != ProjectType.None), name => Assert.False(string.IsNullOrEmpty(name.Value)));
        }

        [Fact]
        public void TypedProperty_ReadsDefaultAndHideFlagFromTheConstraintParts()
        {
            var property = new IntProperty();

            property.ApplyValueConstraints("  7\ttrue ");

            Assert.Equal(7, property.DefaultValue);
            Assert.False(property.ShowValue);
            property.SetValue(-1234);
            Assert.Equal("-1234", property.SerializeValue());
        }
    }
}

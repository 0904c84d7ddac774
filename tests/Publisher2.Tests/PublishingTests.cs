using System;
using System.Drawing;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using App.ProjectCommands;
using ExecutablePublishing;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using PublicationPreview;
using Publishing.Html;
using SchemaElements;
using SiteTypes;
using UglyToad.PdfPig.Writer;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// Publishing and preview from the project window (its panels and preview window are WPF): the
    /// project commands, tasks and preview support beneath them, on a book of the program's making.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class PublishingTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p2publish" + Guid.NewGuid().ToString("N"));
        private readonly ProjectCommands commands;

        public PublishingTests()
        {
            Directory.CreateDirectory(folder);
            commands = TestProjects.Create(folder, "Atlas", ProjectType.Magazine, 2);
        }

        public void Dispose()
        {
            commands.CloseProject();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AProjectIsPublishedToTheChosenFolderAndPreviewedThere()
        {
            string output = Path.Combine(folder, "out");
            double progress = 0;
            commands.Reporter = new ___codefort.ProgressCallback((current, total) => progress = current);
            commands.RunAction(new HtmlPublicationInfo(null, false), output);
            Assert.Equal(100, progress);

            // The preview view's way: the output folder's version page, through the preview controller.
            var controller = new ProjectPreviewController(new System.IO.Abstractions.FileSystem().DirectoryInfo.FromDirectoryName(ApplicationSessionContext.Instance.ProjectSessionContext.OutputFolderPath));
            SiteType.Html5.Preview(controller, false, "Atlas");
            string page = File.ReadAllText(controller.NavigatedTo.LocalPath);
            Assert.Equal(Path.Combine(output, "Html5", "index.html"), controller.NavigatedTo.LocalPath);
            Assert.Contains("id=\"page1\"", page);
            Assert.Contains("id=\"page2\"", page);
            Assert.Contains("src=\"../files/2.png\"", page);
            Assert.True(File.Exists(Path.Combine(output, "files", "2.png")));

            // The project keeps the folder it was published to.
            var reopened = new ProjectCommands();
            reopened.OpenProject(commands.ProjectFilePath);
            Assert.Equal(output, reopened.PublicationFolder);
            reopened.CloseProject();
        }

        [Fact]
        public void AnItemPutOnAPageIsKeptSavedAndPublishedWithItUntilRemoved()
        {
            // The content editor (ContentEditorVM over BookPageLayoutViewModel, WPF) puts a dropped
            // image on page 2 as an element of its page's store; its move and Colour button set the
            // element's place and colour.
            string image = Path.Combine(folder, "Atlas-page0.png");
            var dropped = new ImageSchema { FilePath = image, Width = 40, Height = 60 };
            commands.Project.Book.Pages.ElementAt(1).PageStore.Add(dropped);
            commands.SaveProject(commands.ProjectFilePath);
            dropped.X = 12;
            dropped.Y = 30;
            Assert.True(commands.Project.HasUnsavedChanges);
            dropped.Color = Color.Red;
            commands.SaveProject(commands.ProjectFilePath);

            commands.OpenProject(commands.ProjectFilePath);
            Assert.False(commands.Project.HasUnsavedChanges);
            var kept = (ImageSchema)commands.Project.Book.Pages.ElementAt(1).PageStore.Items.Single();
            Assert.Equal(new object[] { image, 12.0, 30.0, 40.0, 60.0, Color.Red.ToArgb() }, new object[] { kept.FilePath, kept.X, kept.Y, kept.Width, kept.Height, kept.Color.Value.ToArgb() });
            Assert.Empty(commands.Project.Book.Pages.First().PageStore.Items);

            string output = Path.Combine(folder, "out");
            commands.RunAction(new HtmlPublicationInfo(null, false), output);
            JToken content = JObject.Parse(File.ReadAllText(Path.Combine(output, "publication.json")))["Pages"][1]["Content"];
            Assert.Equal(new object[] { "files/2.png", "files/2_1.png", 12, 30, 40, 60 }, new object[] { (string)content[0]["PreviewImage"], (string)content[1]["PreviewImage"], (int)content[1]["Left"], (int)content[1]["Top"], (int)content[1]["Width"], (int)content[1]["Height"] });
            Assert.True(File.Exists(Path.Combine(output, "files", "2_1.png")));
            Assert.Contains("<li id=\"page2\">2 <img src=\"../files/2.png\" alt=\"2\"> <img src=\"../files/2_1.png\" alt=\"2\"></li>", File.ReadAllText(Path.Combine(output, "Html5", "index.html")));

            commands.Project.Book.Pages.ElementAt(1).PageStore.Remove(kept);
            Assert.True(commands.Project.HasUnsavedChanges);
            commands.SaveProject(commands.ProjectFilePath);
            commands.OpenProject(commands.ProjectFilePath);
            Assert.Empty(commands.Project.Book.Pages.ElementAt(1).PageStore.Items);
            commands.RunAction(new HtmlPublicationInfo(null, false), output);
            Assert.Single(JObject.Parse(File.ReadAllText(Path.Combine(output, "publication.json")))["Pages"][1]["Content"]);
            Assert.DoesNotContain("2_1.png", File.ReadAllText(Path.Combine(output, "Html5", "index.html")));
        }

        [Fact]
        public void TheCheckoutSettingsArePublishedOnlyForAProjectWithAShop()
        {
            string output = Path.Combine(folder, "out");
            commands.Project.Shop.SetValue("CheckoutProviderType", ProviderType.PayPal);
            commands.RunAction(new HtmlPublicationInfo(null, false), output);
            JToken checkout = JObject.Parse(File.ReadAllText(Path.Combine(output, "publication.json")))["ECommerce"];
            Assert.Equal(JTokenType.Null, checkout["CheckoutProvider"].Type);

            commands.Project.Products.Add(new Item { Id = "p1", Name = "Lamp" });
            commands.Project.Shop.SetValue("StoreAndCart", true);
            commands.RunAction(new HtmlPublicationInfo(null, false), output);
            checkout = JObject.Parse(File.ReadAllText(Path.Combine(output, "publication.json")))["ECommerce"];
            Assert.Equal("PayPal", (string)checkout["CheckoutProvider"]);
            Assert.True((bool)checkout["IsEmbeddedCart"]);
        }

        [Fact]
        public void TheOfflinePackageIsMadeFromThePublishedFiles()
        {
            string packages = Path.Combine(folder, "packages");
            commands.ApplyAction(new ExePublicationInfo { ExeFileName = "Atlas offline", MakeSfx = true, PackToZip = true }, packages);

            // Nothing was published before, so the project's publication folder was published first.
            Assert.True(File.Exists(Path.Combine(commands.PublicationFolder, "Html5", "index.html")));
            foreach (string package in new[] { "Atlas offline.exe", "Atlas offline.zip" })
                using (ZipFile zip = ZipFile.Read(Path.Combine(packages, package)))
                    Assert.Contains("Html5/index.html", zip.EntryFileNames);

            // An empty name takes the project's.
            commands.ApplyAction(new ExePublicationInfo { ExeFileName = "", PackToZip = true }, packages);
            Assert.True(File.Exists(Path.Combine(packages, "Atlas.zip")));
        }

        [Fact]
        public void APdfIsPreviewedWithTheImagesOfItsPages()
        {
            var builder = new PdfDocumentBuilder();
            string image = Path.Combine(folder, "Atlas-page0.png");
            builder.AddPage(200, 200).AddPng(File.ReadAllBytes(image), new UglyToad.PdfPig.Core.PdfRectangle(10, 10, 50, 70));
            builder.AddPage(200, 200);
            string pdf = Path.Combine(folder, "Report.pdf");
            File.WriteAllBytes(pdf, builder.Build());

            Uri shown = null;
            commands.ShowInBrowser = address => shown = address;
            commands.PreviewPdf(pdf);
            string page = File.ReadAllText(shown.LocalPath);
            Assert.Contains("Page 1 <img src=\"page1-1.png\">", page);
            Assert.Contains("Page 2</li>", page);
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(shown.LocalPath), "page1-1.png")));
            Directory.Delete(Path.GetDirectoryName(shown.LocalPath), true);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using App.Media2;
using App.ProjectCommands;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using MediaEntry = Garnevo.Publisher2.Projects.ProjectData.ECommerce.Media;
using ProjectType = Garnevo.Publisher2.Projects.ProjectBase.ProjectType;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The project window's editors: the shop's products and settings kept with the project.
    /// </summary>
    [Collection("ServiceRegistry")]
    public class ProjectEditorsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "p2editors" + Guid.NewGuid().ToString("N"));

        public ProjectEditorsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            ___codefort.ServiceLocator.Unregister<___codefort.AppState>();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheShopsProductsAndSettingsAreSavedWithTheProjectAndReadBack()
        {
            string path = Path.Combine(folder, "Shop.p2bp");
            var commands = new ProjectCommands { ProjectFilePath = path };
            commands.CreateProject(ProjectType.Magazine, true);

            var item = new Item { Id = "p1", Name = "Lamp", SKU = "L-1", Price = 12.5m, Description = "Two\nlines" };
            item.Media.Add(new MediaEntry { Type = MediaKind.Image, Url = "http://127.0.0.1/lamp.png" });
            commands.Project.Products.Add(item);
            commands.Project.Shop.SetValue("CheckoutProviderType", ProviderType.PayPal);
            commands.Project.Shop.SetValue("StoreAndCart", true);
            commands.SaveProject(path);

            var reopened = new ProjectCommands();
            reopened.OpenProject(path);
            Item read = reopened.Project.Products.Single();
            Assert.Equal(new object[] { "p1", "Lamp", "L-1", 12.5m, "Two\nlines" }, new object[] { read.Id, read.Name, read.SKU, read.Price, read.Description });
            Assert.Equal("http://127.0.0.1/lamp.png", read.Media.Single().Url);
            Assert.Equal(ProviderType.PayPal, reopened.Project.Shop.GetValue("CheckoutProviderType"));
            Assert.Equal(true, reopened.Project.Shop.GetValue("StoreAndCart"));
            Assert.Equal(false, reopened.Project.Shop.GetValue("MemberShop"));
        }
    }
}

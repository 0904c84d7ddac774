using System.Collections.Generic;
using System.IO;
using ___codefort;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;

namespace App.ProjectCommands
{
    /// <summary>
    /// The project's shop: its checkout settings (the shop editor's DataSchema) and its products
    /// (the items editor's), kept in the project's Data folder beside the book's data.
    /// </summary>
    internal partial class ProjectCommands
    {
        private const string ShopFileName = "Shop.xml";

        private const string ProductsFileName = "Products.xml";

        /// <summary>
        /// Reads the project's shop; a project without one gets a new shop without products.
        /// </summary>
        private static void LoadShop(AppState project)
        {
            string folder = Path.Combine(GetProjectFolder(project.FilePath), FolderNames[0]);
            project.Shop = new DataSchema();
            project.Products = new List<Item>();
            string shopPath = Path.Combine(folder, ShopFileName);
            if (File.Exists(shopPath))
                project.Shop.ReadCheckout(XmlStore.Load<SchemaStoreBase>(shopPath, null));
            string productsPath = Path.Combine(folder, ProductsFileName);
            if (File.Exists(productsPath))
                project.Products.AddRange(XmlStore.Load<ProductList>(productsPath, null).Items);
        }

        private static void SaveShop(AppState project, string projectFilePath)
        {
            string folder = Path.Combine(GetProjectFolder(projectFilePath), FolderNames[0]);
            var store = new SchemaStoreBase();
            project.Shop.WriteCheckout(store);
            XmlStore.Save(store, Path.Combine(folder, ShopFileName), null);
            XmlStore.Save(new ProductList { Items = project.Products }, Path.Combine(folder, ProductsFileName), null);
        }

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Products")]
        private class ProductList
        {
            [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<Item>))]
            public List<Item> Items { get; set; } = new List<Item>();
        }
    }
}

namespace ___codefort
{
    partial class AppState
    {
        /// <summary>
        /// The shop's checkout settings (ShopEditorViewModels.ShopEditorViewModel edits them).
        /// </summary>
        public DataSchema Shop { get; set; }

        /// <summary>
        /// The shop's products (the items editor, GridViews.ProductGridView, lists them).
        /// </summary>
        public List<Garnevo.Publisher2.Projects.ProjectData.ECommerce.Item> Products { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using BookPublisher.Schemas;
using ContentCatalog;
using DialogOptions;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;
using Garnevo.Publisher2.ViewModels.Properties;
using PageThumbnails;
using ShowEvents;

namespace ContentServices
{
    // The parts of the product editor (ProductEditorWindow) and of the content editor's shop
    // features that it works with.

    /// <summary>
    /// The features a content editor is opened with; the product editor opens it with the shop alone.
    /// </summary>
    internal enum FeatureType
    {
        Ecommerce
    }

    /// <summary>
    /// A page of the content editor that carries shop properties.
    /// </summary>
    internal class EcommerceBookProperties : BookPageLayoutViewModel
    {
        public EcommerceBookProperties(PageThumbnailViewModel item) : base(item)
        {
        }
    }

    /// <summary>
    /// The shop's products as the content editor holds them: saved items and new ones alike.
    /// </summary>
    internal class EcommerceBasicElements
    {
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
    }

    /// <summary>
    /// Whether the editor's media changed since they were saved, and their saving.
    /// </summary>
    internal class MediaManager
    {
        public bool NeedsSave { get; set; }

        public event EventHandler Saving;

        public void Save(App.Presentation.DialogWindowBase.ClosingDecision decision)
        {
            Saving?.Invoke(this, EventArgs.Empty);
            NeedsSave = false;
        }
    }

    internal static class ProductCommands
    {
        public static readonly RoutedUICommand AddProduct = new RoutedUICommand("Add product", "AddProduct", typeof(ProductCommands));
    }

    /// <summary>
    /// An entry of the editor's toolbox, found by its title.
    /// </summary>
    internal class ToolBoxEntry : SearchableItemBase
    {
        public string Title { get; protected set; }

        public ICommand Command { get; protected set; }

        public override IEnumerable<string> SearchTags { get { return new[] { Title }; } }

        public override IEnumerable<string> SearchSource { get { return new[] { Title }; } }

        public override bool MatchesSearch(string searchText)
        {
            return Title != null && Title.IndexOf(searchText ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }

    internal class ToolBoxGroup : ToolBoxEntry
    {
    }

    internal class ToolBoxAction : ToolBoxEntry
    {
    }

    /// <summary>
    /// The toolbox entry that adds a product.
    /// </summary>
    internal class ProductToolBoxEntry : ToolBoxEntry
    {
        public ProductToolBoxEntry()
        {
            Title = ProductCommands.AddProduct.Text;
            Command = ProductCommands.AddProduct;
        }
    }

    /// <summary>
    /// Work on the shop's products that runs in the background; its steps are reported as they run.
    /// </summary>
    internal interface IPackageOperation
    {
        void AddItem(IExecutableTask task, MediaContentItem item);

        Task Execute4Async(Action<IWorkflowStep> onStep);
    }

    /// <summary>
    /// Puts the products given to it into the shop's product list.
    /// </summary>
    internal class EcommercePackageOperation : IPackageOperation
    {
        private readonly EcommerceBasicElements elements;
        private readonly List<MediaContentItem> added = new List<MediaContentItem>();

        public EcommercePackageOperation(EcommerceBasicElements elements, PageThumbnailViewModel page, object proof)
        {
            this.elements = elements;
        }

        public void AddItem(IExecutableTask task, MediaContentItem item)
        {
            lock (added) added.Add(item);
        }

        public Task Execute4Async(Action<IWorkflowStep> onStep)
        {
            return Task.Run(() =>
            {
                MediaContentItem[] items;
                lock (added)
                {
                    items = added.ToArray();
                    added.Clear();
                }
                foreach (var item in items)
                    elements.Items.Add(item);
            });
        }
    }

    internal static class Programme
    {
        /// <summary>
        /// Writes an error of the publication's editing to the program's log.
        /// </summary>
        public static void ReportError(PublicationSchema publication, string message, Exception error, object context)
        {
            Garnevo.Publisher2.ErrorLogger.LogException(new InvalidOperationException(message, error));
        }
    }

    internal static class Translations
    {
        /// <summary>
        /// A text of the program's translation table, by its id.
        /// </summary>
        public static string GetText(int id)
        {
            return Runtime2.Bootstrapper.GetResource(id);
        }
    }

    /// <summary>
    /// The page the product editor shows, in the content editor's hands.
    /// </summary>
    internal class PageContentUC : ContentControl
    {
        public PageContentUC(PublicationSchema publication, object contentEditor)
        {
            DataContext = contentEditor;
        }
    }

    /// <summary>
    /// The product editor's page panel: the page editor, refreshed when the products are loaded or
    /// the chosen feature changes.
    /// </summary>
    internal class ProductEditorPanel : UserControl
    {
        public readonly ProductPageEditor editor = new ProductPageEditor();

        public ProductEditorPanel()
        {
            Content = editor;
        }

        public void ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            editor.RefreshPageTool();
        }

        public void ComboBox_SelectedUIFeatureChanged(object sender, SelectionChangedEventArgs e)
        {
            editor.RefreshPageTool();
        }
    }

    internal class ProductPageEditor : ContentControl
    {
        /// <summary>
        /// When set, only the page's controls can be edited.
        /// </summary>
        public bool PageControlsOnly { get; set; }

        public void RefreshPageTool()
        {
            InvalidateVisual();
        }
    }

    /// <summary>
    /// The page browser of the product editor, hosted as a Windows Forms control.
    /// </summary>
    internal class PageBrowserSlimUC : System.Windows.Forms.UserControl
    {
        public PageBrowserSlimUC(PublicationSchema publication, string title, PageBrowserSlimVM viewModel, object owner, bool editable)
        {
            Text = title;
            Tag = viewModel;
        }
    }

    /// <summary>
    /// A host of a Windows Forms control that can let its control go.
    /// </summary>
    internal class ControlHost : WindowsFormsHost
    {
        public void Detach()
        {
            Child = null;
        }
    }
}

namespace Atp
{
    internal static class TranslationIds
    {
        // The id of the title of the question whether changes are saved.
        public const int SaveChangesTitle = 88;
    }
}

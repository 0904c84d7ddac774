/*
 * A WPF user control for editing a publication's e-commerce product items. The constructor builds
 * a ContentEditorVM limited to the Ecommerce feature, hosts a page content view, and starts an
 * EcommercePackageOperation whose completion refreshes the embedded editor on the UI thread. New
 * products come from the AddProduct routed command, which hands the item to a package operation
 * given as the command parameter or else adds it straight to
 * ContentEditorVM.EcommerceBasicElements.Items; AddProduct and EditProduct always work on that
 * list directly. The page browser is attached to its host only when the Loaded event fires, and
 * closing the application or tab asks whether to save unsaved media changes.
 */
using EntryCollections;
using BookPublisher.Schemas;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using App.Expressions;
using App.Presentation;
using App.Windowing2;
using ContentCatalog;
using DialogOptions;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using Garnevo.Publisher2.ViewModels.Properties;
using ShowEvents;
using PageThumbnails;

namespace ContentServices
{
    internal partial class ProductEditorWindow : System.Windows.Controls.UserControl
    {


        /// <summary>
        /// Kept for building the page browser later and for error reports from the package
        /// operations.
        /// </summary>
        PublicationSchema publication;
        /// <summary>
        /// Its Bookcase type is read by EnumeratePages, and its PropertyChanged event is subscribed
        /// in the constructor.
        /// </summary>
        readonly LinkBuilder linkBuilder;
        IExecutableTask executableTask;
        public ContentEditorVM ContentEditorVM {get; private set;}
        public bool IsLoaded { get; set; }
        /// <summary>
        /// Filters ContentEditorVM.BookFeatureVMs down to EcommerceBookProperties instances; the
        /// result is a lazy LINQ query, so it reflects the list as it is when enumerated.
        /// </summary>
        public IEnumerable<BookPageLayoutViewModel> EnumeratePages()
        {
            if (linkBuilder.Bookcase.Type == BookcaseType.Default || linkBuilder.Bookcase.Type == BookcaseType.GarnevoDefault)
            {
                return ContentEditorVM.BookFeatureVMs.Where(v => v is EcommerceBookProperties);
            }
            return ContentEditorVM.BookFeatureVMs.Where(v => v is EcommerceBookProperties);
        }
        public bool IsHiddenPropertiesVisible { get { return true; } }
        public PageBrowserSlimVM PageBrowserSlimVM { get; private set; }
        /// <summary>
        /// Built once from the property expression so the same event args instance can be reused
        /// for each IsLoaded notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsLoadedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProductEditorWindow>((ProductEditorWindow v) => v.IsLoaded);

        public static readonly System.Drawing.Size MinimumSize = new System.Drawing.Size(100, int.MaxValue);
        public EntryCollection ToolBoxItems { get; private set; }
        public System.Windows.Input.ICommand AddItemCommand { get; set; }
        /// <summary>
        /// Set true for the duration of the constructor and cleared at its end.
        /// </summary>
        bool isInitializing = false;

        public ProductEditorWindow(PublicationSchema publication, IEnumerable<PageThumbnailViewModel> bookPageVms, LinkBuilder linkBuilder)
        {

            isInitializing = true;
            // Must run first, since the XAML-named elements ContentControl_PageContent,
            // ControlHost1 and editor_ are used below.
            InitializeComponent();
            // Attaching the page browser is deferred to Loaded; each time Loaded is raised a fresh
            // PageBrowserSlimUC replaces the host's child.
            Loaded += (s, e) => onWindowContentRendered();
            this.publication = publication;
            this.linkBuilder = linkBuilder;

            // Created before PageContentUC and the package operation, because both take this view
            // model or its members.
            ContentEditorVM = new ContentEditorVM(publication, new FeatureType[] { FeatureType.Ecommerce }, null, null, null, false, false, null);

            this.linkBuilder.PropertyChanged += OnLinkBuilderPropertyChanged;

            PageBrowserSlimVM = new PageBrowserSlimVM(publication);

            
            ContentControl_PageContent.Content = new PageContentUC(publication, ContentEditorVM);
            


            ToolBoxItems = new EntryCollection(new List<ToolBoxEntry>() { new ProductToolBoxEntry() }, new List<ToolBoxGroup>(), new List<ToolBoxAction>());
            // Only the first page thumbnail is passed, and an empty sequence gives null; if the
            // as-cast yields null, no load runs.
            IPackageOperation operation = new EcommercePackageOperation(ContentEditorVM.EcommerceBasicElements, bookPageVms.FirstOrDefault(), ContentEditorVM.proof) as IPackageOperation;
            if (operation != null)
            {
                // The continuation uses the scheduler captured from the current synchronization
                // context, so the editor_ calls run on the UI thread; a faulted task is reported
                // and the refresh is skipped.
                operation.Execute4Async(OnOperationStep).ContinueWith((t) =>
                {
                    if (t.Exception != null)
                    {
                        Programme.ReportError(publication, "Error while loading package", t.Exception, null);
                        return;
                    }
                    editor_.editor.RefreshPageTool();
                    editor_.editor.PageControlsOnly = true;
                    // Null sender and args are passed to call the refresh handler directly.
                    editor_.ButtonRefresh_Click(null, null);
                }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
            // Runs synchronously, before the asynchronous package load has finished.
            editor_.ComboBox_SelectedUIFeatureChanged(null, null);
            // AddCommandBindings copies this binding into another collection so the command can be
            // handled from there too.
            CommandBindings.Add(new System.Windows.Input.CommandBinding(ProductCommands.AddProduct, OnAddItemExecuted, OnAddItemCanExecute));
            
            isInitializing = false;
        }

        void OnOperationStep(IWorkflowStep step)
        {
        }

        private void OnLinkBuilderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        public void AddCommandBindings(CommandBindingCollection bindings)
        {
            bindings.AddRange(CommandBindings);
        }

        private void OnAddItemExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Marked handled so the routed command does not travel further.
            e.Handled = true;
            // The parameter picks the path: an IPackageOperation receives the item through AddItem
            // and is executed again, while any other parameter, including null, adds the item
            // straight to the list.
            IPackageOperation operation = e.Parameter as IPackageOperation;
            
            MediaContentItem newItem = new MediaContentItem()
            {
                DescriptionKey = "",
                IdentificationInformation = new ContentCatalog.Validity() { ProductId = "Annual subscription", Units = 1, UseUnits = true },
                ShopKey = null,
                Country = null,
                Language = null,
                CurrencyCode = null,
                Price = 0,
            };
            if (operation != null)
            {
                operation.AddItem(this.executableTask, newItem);
                // No scheduler is given, so this continuation does not return to the UI thread;
                // failures are only reported.
                operation.Execute4Async(OnOperationStep).ContinueWith((t) =>
                {
                    if (t.Exception != null)
                    {
                        Programme.ReportError(publication, "Error while loading package", t.Exception, null);
                        return;
                    }
                });
            }
            else
            {
                ContentEditorVM.EcommerceBasicElements.Items.Add(newItem);
            }
        }

        /// <summary>
        /// Builds the same default item as the command handler, always adds it directly to the
        /// list, and returns it to the caller.
        /// </summary>
        internal MediaContentItem AddProduct()
        {

            MediaContentItem newItem = new MediaContentItem()
            {
                DescriptionKey = "",
                IdentificationInformation = new ContentCatalog.Validity() { ProductId = "Annual subscription", Units = 1, UseUnits = true },
                ShopKey = null,
                Country = null,
                Language = null,
                CurrencyCode = null,
                Price = 0,
            };
            ContentEditorVM.EcommerceBasicElements.Items.Add(newItem);
            return newItem;
        }
		
        /// <summary>
        /// Replaces the item with a new MediaContentItem copying its fields, so the edited entry
        /// ends up last in the list; the result is always true.
        /// </summary>
        internal bool EditProduct(Item item)
        {
            bool result = false;
            MediaContentItem newItem = new MediaContentItem()
            {
                Language = item.Language,
                IdentificationInformation = item.Validity,
                ShopKey = item.ShopKey,
                Country = item.Country,
                CurrencyCode = item.CurrencyCode,
                DescriptionKey = item.DescriptionKey,
                Price = item.Price,
            };
            // FirstOrDefault matches by reference; if item is not in the list, null is passed to
            // Remove and the new item is still appended.
            ContentEditorVM.EcommerceBasicElements.Items.Remove(ContentEditorVM.EcommerceBasicElements.Items.FirstOrDefault(v => v == item));
            ContentEditorVM.EcommerceBasicElements.Items.Add(newItem);
            result = true;
            return result;
        }

        protected void onWindowContentRendered()
        {
            onWindowContentRendered_DataGrid_ProductsCore();
        }

        // Once shown, the products' page browser is put in its host.
        void onWindowContentRendered_DataGrid_ProductsCore()
        {
            AttachPageBrowser();
        }

        void AttachPageBrowser()
        {
            // Assigning Child replaces whatever the host held before.
            ControlHost1.Child = new PageBrowserSlimUC(publication, "", PageBrowserSlimVM, null, false);
        }

        void DetachPageBrowser()
        {
            ControlHost1.Detach();
        }



        protected void prepareForClosing(DialogWindowBase.ClosingDecision decision)
        {
            // Other closing actions skip the save prompt entirely.
            if (decision.Action == DialogWindowBase.ClosingDecision.Actions.ApplicationClose || decision.Action == DialogWindowBase.ClosingDecision.Actions.TabClose)
            {
                if (ContentEditorVM.MediaManager.NeedsSave)
                {
                    // Only Yes saves; No and Cancel both fall through without saving, and the
                    // decision is left unchanged here.
                    MessageBoxResult r = MessageBox.Show(Translations.GetText(87), Translations.GetText(Atp.TranslationIds.SaveChangesTitle), MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    if (r == MessageBoxResult.Yes)
                    {
                        ContentEditorVM.MediaManager.Save(decision);
                    }
                }
            }
        }

        protected void onDispose(bool disposing)
        {
            // Runs a package operation over the current items with no page or proof, and the
            // returned task is not awaited.
            IPackageOperation operation = new EcommercePackageOperation(ContentEditorVM.EcommerceBasicElements, null, null) as IPackageOperation;
            operation.Execute4Async(OnOperationStep);
        }

        private void OnAddItemCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            // The command is enabled only when both the element list and its Items collection
            // exist.
            e.CanExecute = ContentEditorVM.EcommerceBasicElements != null &&
                          ContentEditorVM.EcommerceBasicElements.Items != null;
        }
    }
}

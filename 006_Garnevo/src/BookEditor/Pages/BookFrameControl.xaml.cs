/*
 * Backs a book editor's page thumbnail list. It holds the page view models, tracks which are
 * selected through each view model's IsSelected flag, and routes WPF commands to handlers that
 * move, reverse, shuffle, remove, renumber or edit pages. Selection is never stored as a list:
 * SelectedPages is recomputed from Pages on each read, so the selection setters clear the flags,
 * select through SelectPage, then raise SelectionChanged and property notifications. The reverse,
 * shuffle and move handlers read the selection before clearing it and then change the page
 * collection. MovePages replaces Pages wholesale and reselects the moved block by matching page
 * data by reference.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Page = Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Threading;


using App.Expressions;
using Garnevo.Publisher2.Data.Model;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using PublisherModules;
using PageThumbnails;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;

namespace BookEditor.Pages
{
    internal partial class PageListViewModel : Garnevo.Publisher2.Framework.CommandBindingHostBase
    {
        /// <summary>
        /// Carries the selection before and after a change as page data rather than view models.
        /// Either single-page field may be null, and both setters shown pass null for the previous
        /// single page.
        /// </summary>
        public class PageSelectionEventArgs : EventArgs
        {
            public IEnumerable<BookPage> PreviousSelectedPages { get; private set; }
            public BookPage PreviousSelectedPage { get; private set; }
            public IEnumerable<BookPage> SelectedPages { get; private set; }
            public BookPage SelectedPage { get; private set; }

            public PageSelectionEventArgs(IEnumerable<BookPage> prevSelectedPages, BookPage prevSelectedPage, IEnumerable<BookPage> selectedPages, BookPage selectedPage)
            {
                PreviousSelectedPages = prevSelectedPages;
                PreviousSelectedPage = prevSelectedPage;
                SelectedPages = selectedPages;
                SelectedPage = selectedPage;
            }
        }

        /// <summary>
        /// Change args are built once from the property lambdas and reused, so raising a
        /// notification does not rebuild the expression.
        /// </summary>
        public static readonly PropertyChangedEventArgs PagesChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageListViewModel>(x => x.Pages);
        public static readonly PropertyChangedEventArgs TitleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageListViewModel>(x => x.Title);
        public static readonly PropertyChangedEventArgs SelectedPagesChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageListViewModel>(x => x.SelectedPages);
        public static readonly PropertyChangedEventArgs ThumbScaleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageListViewModel>(x => x.ThumbScale);
        public static readonly PropertyChangedEventArgs ThumbSizeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageListViewModel>(x => x.ThumbSize);

        #region Events
        /// <summary>
        /// SelectionChanged is raised by the SelectedPage and SelectedPages setters only after the
        /// new IsSelected flags are in place, so handlers can read SelectedPages for the new state.
        /// </summary>
        public event EventHandler<PageSelectionEventArgs> SelectionChanging;
        public event EventHandler<PageSelectionEventArgs> SelectionChanged;
        public event EventHandler PagesModified;
        public event EventHandler ThumbnailsRefreshed;
        #endregion

        #region Bindable Properties
        /// <summary>
        /// Plain auto-property with no notification of its own; code that swaps in a new
        /// collection, as MovePages does, must raise PagesChangedArgs itself.
        /// </summary>
        public ObservableCollection<PageThumbnailViewModel> Pages
        {
            get;
            set;
        }

        public string Title { get { return "Pages"; } }

        /// <summary>
        /// Updated only when SelectPage accepts a page, so it keeps its old value after a rejected
        /// selection even though the flags were cleared.
        /// </summary>
        private PageThumbnailViewModel selectedPage;
        public PageThumbnailViewModel SelectedPage
        {
            get
            {
                return selectedPage;
            }
            set
            {
                // Contract.Assert is a conditional call, so in builds that omit it, assigning the
                // current page again runs through and re-raises SelectionChanged.
                if (value == null)
                    throw new ArgumentNullException("value", "SelectedPage for BookFrameControl cannot be null");
                Contract.Assert(selectedPage != value, "SelectedPage is not changed");

                // The old selection is copied for the event args before ClearSelection resets the
                // IsSelected flags that SelectedPages is computed from.
                var prev = SelectedPages;
                ObservableCollection<PageThumbnailViewModel> prev2 = new ObservableCollection<PageThumbnailViewModel>();
                if (prev != null)
                {
                    foreach (var s in prev)
                    {
                        prev2.Add(s);
                    }
                }
                if (prev != null)
                    ClearSelection();

                // SelectPage decides whether the page can be selected; on false the field, the
                // event and the notifications are all skipped, and any previous selection stays
                // cleared.
                if (SelectPage(value))
                {
                    selectedPage = value;

                    if (SelectedPages != null)
                    {
                        var handler = SelectionChanged;
                        if (handler != null)
                            handler(this, new PageSelectionEventArgs(prev2.Select(p => p.Data), null, SelectedPages.Select(p => p.Data), SelectedPage.Data));
                    }

                    // Both properties are raised because SelectedPages is derived from the same
                    // flags that SelectPage just set.
                    onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPage));
                    onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPages));
                }
            }
        }

        public IEnumerable<PageThumbnailViewModel> SelectedPages
        {
            get
            {
                // Null, not an empty sequence, stands for "nothing selected", so callers test for
                // null. For example, five pages with the second and third flagged give a
                // two-element array in list order.
                if (Pages == null || Pages.Count == 0)
                    return null;

                var selected = Pages.Where(p => p.IsSelected).ToArray();
                return selected.Length == 0 ? null : selected;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "SelectedPages cannot be null");
                Contract.Assert(SelectedPages != value, "setting the same selection of pages");
                // An empty request changes nothing and raises no event; the selection is left as
                // it was.
                if(value.Count() == 0)
                {
                    return;
                }

                bool singlePageSelected = false;
                var prev = SelectedPages;
                ObservableCollection<PageThumbnailViewModel> prev2 = new ObservableCollection<PageThumbnailViewModel>();
                if (prev != null)
                {
                    foreach(var s in prev)
                    {
                        prev2.Add(s);
                    }
                }
                if (prev != null)
                {
                    ClearSelection();
                }
 
                foreach (var vmToSelect in value)
                {
                    // Reassigned on every pass, so it ends true when the last item has the same
                    // Data as the first. A one-element value gives true; [A, B] gives false.
                    singlePageSelected =( vmToSelect.Data == value.First().Data);
                    // If any page is rejected, the partial selection is cleared. When the first
                    // requested view model is in Pages, every requested page is passed to
                    // SelectPage again without checking the results. The method then returns
                    // without raising SelectionChanged or any property notification.
                    if (!SelectPage(vmToSelect))
                    {
                        if(value != null)
                        {
                            ClearSelection();

                            if (Pages.Contains(value.First()))
                                foreach (var vm in value)
                                    SelectPage(vm);
                        }
                        return;
                    }
                }
                // Each read of SelectedPages builds a new array, so this test passes whenever the
                // selection is non-empty. Every view model whose Data is the same object as
                // SelectedPage's Data is then flagged too.
                if (SelectedPages != prev && SelectedPage != null)
                {
                    Pages.ForEach(v =>
                    {
                        if (System.Object.ReferenceEquals(v.Data, SelectedPage.Data))
                        {
                            SelectPage(v);
                        }
                    });
                }
                //giving the whole board of pages when selecting single page
                var handler = SelectionChanged;
                // For a single-page request the event's new set is the data of every page in
                // Pages, not only the selected one; otherwise it is the selected pages. Both
                // single-page fields are null.
                if (handler != null)
                    handler(this, new PageSelectionEventArgs(prev2.Select(p => p.Data), null, (singlePageSelected == true ? Pages : SelectedPages).Select(p => p.Data), null));

                onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPages));
                onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPage));
                // CanAdjustBookSize is raised here because it is computed from the number of
                // selected pages.
                onPropertyChanged(EventArgsExtend.fromLambda(() => CanAdjustBookSize));
            }
        }

        public double ThumbScale { get; set; }

        public bool IsFocused { get; set; }

        /// <summary>
        /// Nullable so that "never measured" can be told apart; ThumbSize reports an unset value as
        /// default(Rect), with zero position and size.
        /// </summary>
        private Rect? thumbSize;
        public Rect ThumbSize { get { return thumbSize.GetValueOrDefault(); } }
        #endregion

        public bool CanAdjustBookSize
        {
            get
            {
                // True only for exactly one selected page; no selection (null) gives false, and
                // two or more give false.
                var resizebla = SelectedPages == null ? false : SelectedPages.Count() == 1;
                return resizebla;
            }
        }

        protected override void onPropertyChanged(PropertyChangedEventArgs a)
        {
            base.onPropertyChanged(a); 
        }

        #region ICommand Members
        /// <summary>
        /// These commands have private setters and must be assigned before AddCommandBindings runs,
        /// since each CommandBinding is built from them.
        /// </summary>
        public ICommand EditPageCommand { get; private set; }
        public ICommand InsertVideoCommand { get; private set; }
        public ICommand InsertImageCommand { get; private set; }
        public ICommand InsertLinkCommand { get; private set; }
        public ICommand InsertProductCommand { get; private set; }
        public ICommand AppendPagesCommand { get; private set; }
        public ICommand InsertPagesCommand { get; private set; }
        public ICommand ReplacePagesCommand { get; private set; }
        public ICommand RemovePagesCommand { get; private set; }
        public ICommand AdjustBookSizeCommand { get; private set; }
        public ICommand ReconvertPagesCommand { get; private set; }
        public ICommand SetMinZoomCommand { get; private set; }
        public ICommand SetMaxZoomCommand { get; private set; }
        public ICommand CustomSelectCommand { get; private set; }
        public ICommand AddPagesToTOCCommand { get; private set; }
        public ICommand GotoPageCommand { get; private set; }
        public ICommand MovePagesCommand { get; private set; }
        public ICommand ReversePagesOrderCommand { get; private set; }
        public ICommand ShufflePagesCommand { get; private set; }
        public ICommand SetAsFirstPageCommand { get; private set; }
        public ICommand ResetNumerationCommand { get; private set; }
        public ICommand AdvancedNumerationCommand { get; private set; }
        public ICommand SplitPagesCommand { get; private set; }
        public ICommand UnitePagesCommand { get; private set; }
        public KeyGesture ImportKeyGesture { get; }

        /// <summary>
        /// A binding given no CanExecute handler is treated by CommandBinding as executable
        /// whenever an Executed handler exists. CustomSelect, AppendPages, RemovePages,
        /// AdjustBookSize, ReconvertPages, the zoom commands and MovePages are therefore enabled
        /// regardless of selection.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection col)
        {
            col.Add(new CommandBinding(CustomSelectCommand, CustomSelect_Executed));

            col.Add(new CommandBinding(InsertVideoCommand, InsertVideo_Executed, InsertVideo_CanExecute));
            col.Add(new CommandBinding(InsertImageCommand, InsertImage_Executed, InsertImage_CanExecute));
            col.Add(new CommandBinding(InsertLinkCommand, InsertLink_Executed, InsertLink_CanExecute));
            col.Add(new CommandBinding(InsertProductCommand, InsertProduct_Executed, InsertProduct_CanExecute));
            col.Add(new CommandBinding(EditPageCommand, EditPage_Executed, EditPage_CanExecute));
            col.Add(new CommandBinding(AppendPagesCommand, AppendPages_Executed));
            col.Add(new CommandBinding(InsertPagesCommand, InsertPages_Executed, InsertPages_CanExecute));
            col.Add(new CommandBinding(ReplacePagesCommand, ReplacePages_Executed, ReplacePages_CanExecute));
            col.Add(new CommandBinding(RemovePagesCommand, RemovePages_Executed));

            col.Add(new CommandBinding(AdjustBookSizeCommand, AdjustBookSize_Executed));
            col.Add(new CommandBinding(ReconvertPagesCommand, ReconvertPages_Executed));
            col.Add(new CommandBinding(SetMinZoomCommand, SetMinZoom_Executed));
            col.Add(new CommandBinding(SetMaxZoomCommand, SetMaxZoom_Executed));
            col.Add(new CommandBinding(AddPagesToTOCCommand, AddPagesToTOC_Executed, AddPagesToTOC_CanExecute));
            col.Add(new CommandBinding(GotoPageCommand, GotoPage_Executed, GotoPage_CanExecute));
            col.Add(new CommandBinding(MovePagesCommand, MovePages_Executed));
            col.Add(new CommandBinding(ReversePagesOrderCommand, ReversePagesOrder_Executed, ReversePagesOrder_CanExecute));
            col.Add(new CommandBinding(ShufflePagesCommand, ShufflePages_Executed, ShufflePages_CanExecute));
            col.Add(new CommandBinding(SetAsFirstPageCommand, SetAsFirstPage_Executed, SetAsFirstPage_CanExecute));
            col.Add(new CommandBinding(ResetNumerationCommand, ResetNumeration_Executed, ResetNumeration_CanExecute));
            col.Add(new CommandBinding(AdvancedNumerationCommand, AdvancedNumeration_Executed, AdvancedNumeration_CanExecute));
            col.Add(new CommandBinding(SplitPagesCommand, SplitPages_Executed, SplitPages_CanExecute));
            col.Add(new CommandBinding(UnitePagesCommand, UnitePages_Executed, UnitePages_CanExecute));
        }

        void CustomSelect_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            TextInputDlg textInputDlg = new TextInputDlg("Select pages", "Select a range of pages identified by their number (e.g., '10-15') or id (e.g., #10-15)");
            // ShowDialog returns a nullable bool, so comparing with true treats both cancel
            // (false) and null as no input.
            if (true == textInputDlg.ShowDialog())
            {
                // Input that SelectPagesFromString rejects is reported through the global error
                // notification, with the typed text inserted into the message.
                if (!SelectPagesFromString(textInputDlg.TextInput))
                {
                    GlobalErrorNotification.Instance.notifyError(String.Format(TextDict.instance["cBookFS_errorSelectingTextPages"],textInputDlg.TextInput));
                }
            }
        }
        #endregion

        #region Private Methods

        private void SplitPages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Passing false builds the message dialog without an OK label.
            PreventRecursiveCalls(false);
        }

        private void SplitPages_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var compositePageVM = SelectedPage as CompositePageVM;
            // Enabled only for a composite page with fewer than two sub-pages, zero or one, whose
            // schema reports that it can be split; any other page type leaves it disabled.
            e.CanExecute = compositePageVM != null
                           && compositePageVM.UnderlyingIComposite.SubPages.Count() < 2
                           && compositePageVM.UnderlyingIComposite.UsedSchema.canSplitIt();
        }

        private void UnitePages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var compositePageVM = SelectedPage as CompositePageVM;
            // Acts only for a composite page that is a product with a base composite; for any
            // other selection the command does nothing.
            if(compositePageVM != null && compositePageVM.UnderlyingIComposite.isProductWithBaseComposite())
            {
                compositePageVM.ProductPageToComposite();
                return;
            }
        }

        private void UnitePages_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The spread-state result is only a default. For a product composite with a base
            // composite it is replaced: enabled exactly when both ProduitReference values match
            // after every ".html" is removed, so "shoe.html" and "shoe" match.
            e.CanExecute = CanChangeFurtherSpreadState();
            var compositePageVM = SelectedPage as CompositePageVM;
            if (compositePageVM != null && compositePageVM.UnderlyingIComposite.isProductWithBaseComposite())
            {
                if(compositePageVM.ProduitReference.Replace(".html", "") == 
                  compositePageVM.UnderlyingIComposite.getBaseComposite().ProduitReference.Replace(".html", ""))
                {
                    e.CanExecute = true;
                }
                else
                {
                    e.CanExecute = false;
                }
            }
        }

        /// <summary>
        /// Moves the selected pages at the specified index
        /// </summary>
        public void MovePages(IEnumerable<int> movedIndices, int newHeadIndex)
        {
            // Flags are cleared first because the collection is rebuilt below and the selection is
            // reassigned at the end.
            ClearSelection();
            var pagesColl = getPagesColl();

            // remove selected pages
            var removedDataPages = FilterRemovePagesAt(pagesColl, movedIndices).ToArray();

            // readd them in same order
            var virtualHeadIndex = newHeadIndex;
            var sortedIndices = movedIndices.OrderBy(i => i).ToList();

            // When the target index is itself one of the moved indices, the head is shifted left
            // by the number of moved indices before it. For moved [2, 3, 4] and target 3 that
            // gives 2, and the removed pages are reordered with FilterGreaterIndices followed by
            // WithinRange.
            var indexOfFirstMoved = sortedIndices.IndexOf(newHeadIndex);
            if (indexOfFirstMoved != -1)
            {
                virtualHeadIndex -= indexOfFirstMoved;
                removedDataPages = removedDataPages.FilterGreaterIndices(sortedIndices).Concat(removedDataPages.WithinRange(sortedIndices)).ToArray();
            }

            // add right before selection point (the head of the selection)
            var beforePage = pagesColl.Take(virtualHeadIndex).Concat(removedDataPages.Select(data => getPageViewModel(data))).ToList();

            // The remaining items are appended in order, skipping any whose Data is one of the
            // moved pages by reference, so no page is listed twice.
            for (int i = virtualHeadIndex; i < pagesColl.Count;++i)
            {
                var page = pagesColl[i];
                if (removedDataPages.FirstOrDefault(v => object.ReferenceEquals(v, page.Data)) == null)
                {
                    beforePage.Add(page);
                }
            }

            // A fresh collection is assigned rather than editing the old one in place, and
            // PagesChangedArgs tells bindings to pick it up.
            Pages = new ObservableCollection<PageThumbnailViewModel>(beforePage);
            onPropertyChanged(PagesChangedArgs);

            // SelectedPages is assigned after Pages is replaced, so the moved block, which starts at
            // the shifted head, is matched to view models in the new collection by reference on Data.
            SelectedPages = beforePage.Skip(virtualHeadIndex).Take(movedIndices.Count()).Select(vm => Pages.First(v => ReferenceEquals(v.Data, vm.Data))).ToList();

            onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPages));
            onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPage));
        }

        private static IEnumerable<BookPage> FilterRemovePagesAt(IList<PageThumbnailViewModel> pageVMs, IEnumerable<int> indices)
        {
            // A plain list is only filtered: the Data of the items at the given indices, in list
            // order, with nothing removed. A NotifyingCollection has the pages actually removed by
            // removePagesAt.
            var coll = pageVMs as NotifyingCollection<PageThumbnailViewModel>;
            if (coll == null)
            {
                return pageVMs.Where((vm, i) => indices.Contains(i)).Select(vm => vm.Data);
            }
            else
            {
                var removedPages = new List<BookPage>();
                int oldPagesMaxId = 0;
                // The ID cap comes from _Referenced_Max_ID when positive, otherwise from the
                // highest IDInt. In the second case the ID collection must be non-empty, since Max
                // throws on an empty sequence. A null ID collection leaves the cap at 0, which
                // disables the ID check.
                var idcoll = coll.GetCollection().GetIDCollection();
                if (idcoll != null)
                {
                    if (idcoll._Referenced_Max_ID > 0)
                    {
                        oldPagesMaxId = idcoll._Referenced_Max_ID;
                    }
                    else
                    {
                        oldPagesMaxId = idcoll.Max(model => model.IDInt);
                    }
                }

                EventHandler<NotifyingCollectionEventArgs> deletingCollection = (object s, NotifyingCollectionEventArgs a) =>
                {
                    if (a.Item is BookPage)
                    {
                        BookPage bookPage = (BookPage)a.Item;

                        // Pages with an IDInt above the cap are ignored by the handler, and the
                        // rest are recorded only when the data collection still contains them.
                        if (oldPagesMaxId != 0 && bookPage.IDInt > oldPagesMaxId)
                            return;

                        if (coll.GetDataCollection().Contains(bookPage))
                            removedPages.Add((BookPage)a.Item);
                    }
                };
                // The handler is attached only for the duration of this removal and detached
                // straight after, so later removals from the same collection are not recorded.
                coll.AnyItemRemoving += deletingCollection;
                // The returned list is the one produced by removePagesAt; it replaces the list the
                // handler was filling.
                removedPages = removePagesAt(coll, indices).ToList();
                coll.AnyItemRemoving -= deletingCollection;
                return removedPages;
            }
        }
        #endregion


        #region Command Handlers
     
        void ReplacePages_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Returning without setting CanExecute leaves it at its default, false, so replacing
            // needs a selected index.
            if (SelectedIndex == -1)
                return;

            e.CanExecute = true;
        }

        void InsertVideo_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The insert commands share one rule: they are enabled only while the selection does
            // not cover its whole spread (see CanChangeFurtherSpreadState).
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void InsertVideo_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void InsertImage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void InsertImage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void InsertLink_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void InsertLink_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void InsertPages_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void InsertProduct_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void EditPage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Editing needs a selected page; EditPage_Executed relies on this and reads
            // SelectedPage without a null check.
            e.CanExecute = SelectedPage != null;
        }

        void InsertProduct_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var productDlg = new ProduitListDlg();
            productDlg.Owner = Application.Current.MainWindow;

            if (productDlg.ShowDlg(ProduitType.ONLINE_PRODUCT))
            {
                var csvImportRes = productDlg.SelectedProducts;
                // A missing File is turned into an empty string before the products are mapped, so
                // each Product gets a non-null File. ToHashSet then drops duplicates.
                csvImportRes.ForEach(ps => { if (ps.File == null) { ps.File = ""; } });

                var data = csvImportRes.Select(p =>
                    new Product()
                    {
                        Prix = p.Prix,
                        Url = p.ProduitReference,
                        Preview = p.Image,
                        File = p.File,
                        Storeid = p.Storeid
                    } as ID<IInteractiveContent>).ToHashSet();

                // Associe le noveau produit dans la page issue du pool
                if (PagesPool != null && PagesPool.PageVMs != null && ContainerObj != null && ContainerObj.Object is ProductSchema.Page)
                {
                    // The product goes into the pool's currently selected page, which is then
                    // moved to the position the selected thumbnail holds in the pool's list.
                    var propertyIndex = PagesPool.PageVMs.IndexOf(SelectedPage);
                    var dataPool = PagesPool.SelectedPage;
                    dataPool.openEditor(data);
                    movePageToIndex((BookPage)dataPool, propertyIndex);

                }
                else
                {
                    // Without a product page in the pool, the selected pages are removed from the
                    // list, a new page object is added to the container's pool, and a page is
                    // built from the container's back template.
                    getPagesColl().RemoveRange(SelectedPages); 
                    ContainerObj.Object = (BookPage)ContainerObj.PagesPool.AddObject(false);
                    onPropertyChanged(EventArgsExtend.fromLambda(() => Pages));
                    GlobalErrorNotification.Instance.notifyInfo(TextDict.instance["cInsertProductAdded"]);

                    var dataPool = CacheFactory.CreatePage(ContainerObj.Object, ((ProductSchema.Parameters)ContainerObj.Object.MetaData.Parameters).BackTemplateRef);
                    dataPool.openEditor(data);

                    // Assigning SelectedPage and then SelectedPages selects the new thumbnail
                    // twice, raising SelectionChanged from each setter.
                    SelectedPage = decorated(new PageThumbnailViewModel(dataPool) as PageThumbnailViewModel);
                    SelectedPages = new[] { SelectedPage };
                }
            }
        }

        void InsertPages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void ReplacePages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Removes the selected pages from the open book; the list follows the book.
        /// </summary>
        void RemovePages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // With nothing selected nothing happens. The page data is materialized into a list
            // before the book starts removing, so the selection query is not evaluated during
            // removal.
            if (SelectedPages != null)
                Garnevo.Publisher2.Data.Model.Schemas.PublicationInformation.CurrentBook.RemovePages(SelectedPages.Select(vm => vm.Data).ToList());
        }

        void AdjustBookSize_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void ReconvertPages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void SetMinZoom_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void SetMaxZoom_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }
        #endregion

        void AppendPages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        void EditPage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Page pageToEdit = null;
            // The right page of a spread is resolved through FrameControlHelpers; otherwise only
            // the Page layout is editable, and every other layout leaves pageToEdit null.
            if (SelectedPage.Data.IsRightPageOfSpread)
            {
                pageToEdit = FrameControlHelpers.getRightPageOfSpread(SelectedPage);
            }
            else
            {
                switch (SelectedPage.Data.Layout)
                {
                    case PageLayoutType.Page:
                        pageToEdit = (Page)SelectedPage.Data;
                        break;
                }
            }

            // With no editable page, an informational dialog explains alternatives and the editor
            // is not opened.
            if (pageToEdit == null)
            {
                var body = "Stranger, please !\n\nThis spread is no longer compatible with the 2.8 version of the Publisher. In this release we removed the possibility to change the layout of the existing pages. To access the edit fonctionnalities, please consider the following alternatives:\n\n1) Rebuild this spread as an universal composite.\n\t- Remove this spread from its Canvas.\n\t- Copy the left and right pages of this spread and paste them in your library as new pages.\n\t- Insert the new pages in your Canvas as an universal composite.\n\n2) Turn this spread to an universal composite\n\t- Select the spread and press the 's' key to split it.\n\t- Select the resulting group and press ctrl-r to renumerate the pages.\n\nWith best regards. Devs.";

                DialogDlg dlg = new DialogDlg("The Publisher has a message for you", body,
                                              TextDict.instance["General_Ok_LBL"], null, TextDict.instance["General_Cancel_LBL"]);
                dlg.ShowDialog();
                return;
            }
            // The editor receives the page and the data of every page in list order.
            var pageEditor = new PageEditDlg(pageToEdit, Pages.Select(vm => vm.Data).ToList());
            pageEditor.ShowDialog();
        }

        void ReversePagesOrder_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void ReversePagesOrder_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Index and count are read before ClearSelection because both are derived from the
            // IsSelected flags it resets.
            var index = SelectedIndex;
            var count = SelectedPages.Count();
            ClearSelection();

            // Only the selected block, from its first index for count items, is reversed; pages
            // outside it keep their positions.
            getPagesColl().Reverse(index, count);

            onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPages));
        }
		
        void ShufflePages_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }
		
        void ShufflePages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Same ordering as reversing: capture the block before clearing the flags, then
            // shuffle only that block.
            var index = SelectedIndex;
            var count = SelectedPages.Count();
            ClearSelection();
            getPagesColl().Shuffle(index, count);
            onPropertyChanged(EventArgsExtend.fromLambda(() => SelectedPages));
        }

        void SetAsFirstPage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void SetAsFirstPage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Unlike the other reordering handlers, this one passes no selection to the collection
            // and does not clear or renotify the selection.
            getPagesColl().SwitchPageSides();
        }


        void ResetNumeration_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanChangeFurtherSpreadState();
        }

        void ResetNumeration_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The range is inclusive on both ends. For example, SelectedIndex 3 with four pages
            // selected passes 3 and 6.
            InteractivityUtils.ResetNumerationDialog(this.Pages, SelectedIndex, SelectedIndex + SelectedPages.Count() - 1);
        }

        void AdvancedNumeration_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Needs at least one page and at least one available numbering type other than
            // LocalSequenced.
            e.CanExecute = Pages.Count() > 0 && AvailableNumberingTypes.Any(t => t != RenumerotationType.LocalSequenced);
        }

        void AdvancedNumeration_Executed(object sender, ExecutedRoutedEventArgs e)
        {
			// Numbering is applied to the whole collection, not just the selection.
			PDFParserUtils.NumerateTextPages(getPagesColl().GetCollection(), getPagesColl().ToList());
        }

        /// <summary>
        /// Moves the selected pages to the next spread
        /// </summary>
        private void MovePages_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Nothing is moved without a selection. Indices follow Pages order, because
            // SelectedPages filters Pages in order.
            if (SelectedPages == null)
                return;
            List<int> movedIndices = SelectedPages.Select(p => Pages.IndexOf(p)).ToList();

            PagesColl dataColls = Pages;
            // Pages is converted to a PagesColl so that the spread following the end of the
            // selection can be looked up.
            dataColls = dataColls.GetNextPageSpread(SelectedIndex + movedIndices.Count());

            int newHeadIndex;
            // colSet counts the selected pages that are neither Spread nor InsideOutsideSpread.
            // That many indices are dropped from the end of the moved list, and those pages change
            // sides in place instead of being moved.
            var colSet = SelectedPages.Where(p => p.Data.Layout != PageLayoutType.Spread && p.Data.Layout != PageLayoutType.InsideOutsideSpread).Count();
            if (colSet > 0)
            {
                movedIndices.RemoveRange(movedIndices.Count() - colSet, colSet);
            }

            // Each loop step swaps a neighbouring pair just past the remaining moved block. For
            // example, with SelectedIndex 4 and two plain pages selected, no indices remain and
            // the pairs (4, 5) and (5, 6) are switched.
            for (int i = 0; i < colSet; i++)
            {
                var pivI = SelectedIndex + movedIndices.Count() + i;
                getPagesColl().SwitchPagesSides(pivI,pivI+1);
            }
            // The target is the first page of the next spread, offset by colSet; when no next
            // spread exists, the block goes to the end of the list (Pages.Count).
            newHeadIndex = dataColls.PageVMs.Count() > 0 ? dataColls.PageVMs.First().DataIndex + colSet : Pages.Count;
            MovePages(movedIndices, newHeadIndex);
        }

        void AddPagesToTOC_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The page's entry is removed first and then added, in that order, for the selected
            // page's data only.
            var removedDataPages = new[] { (BookPage)SelectedPage.Data };
            SelectedPage.RemoveFromTOC(removedDataPages);
            SelectedPage.AddToTOC((BookPage)SelectedPage.Data);
        }

        void AddPagesToTOC_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SelectedPage != null;
        }

        void GotoPage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Convert.ToInt32 throws on a parameter that is not numeric and yields 0 for null.
            var val = System.Convert.ToInt32(e.Parameter);
            // PageTag is tried first, then Label as text. For parameter "12", the first page
            // tagged 12 wins, else the first labelled "12"; with no match the selection is left
            // unchanged.
            var pageData = Pages.FirstOrDefault(v => v.PageTag == val);
            if (pageData == null)
                pageData = Pages.FirstOrDefault(v => v.Label == val.ToString());
            if (pageData != null)
                SelectedPage = pageData;
        }

        void GotoPage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }


        private bool CanChangeFurtherSpreadState()
        {
            // With no selected index nothing may change.
            if (SelectedIndex == -1)
            {
                return false;
            }

            var curr = getPagesColl().GetSelectedPageSpread(SelectedIndex);
            // When the selection covers every page of the spread holding SelectedIndex, the result
            // is false. With a two-page spread, selecting one page gives true and selecting both
            // gives false.
            if (SelectedPages.Count() == curr.PageVMs.Count())
                return false;

            return true;
        }

        private void ClearSelection()
        {
            // Clears the flags only; no property or selection event is raised, so callers notify
            // when they are done.
            Pages.ForEach(pg => pg.IsSelected = false);
        }

        /// <summary>
        /// Shows a message that composite pages are not supported.
        /// </summary>
        private void PreventRecursiveCalls(bool activateOkButton = true)
        {
            // The message is the welcome text, a blank line, then the composite-not-supported
            // text, all looked up in the text dictionary.
            var body =
                String.Format("{0}\n\n", TextDict.instance["global_pub_message_app_welcome"]) +
                String.Format("{0}", TextDict.instance["global_pub_message_composite_not_supported"]);

            // False selects the constructor without an OK label; true passes the shared OK label.
            DialogDlg dlg = activateOkButton ? new DialogDlg(TextDict.instance["global_pub_message_title"], body, TextDict.instance["General_Ok_LBL"])
                : new DialogDlg(TextDict.instance["global_pub_message_title"], body);
            dlg.ShowDialog();
        }

        // The selected page whose properties the page properties view shows (PagePropertiesViewModel).
        public class PageListSubscription
        {
            public PageListSubscription(BookPage page)
            {
                Page = page;
            }

            public BookPage Page { get; private set; }

            public override string ToString()
            {
                // Builds the display text from the page's DisplayNumber; a page numbered 7 shows
                // as "Page 7".
                return "Page " + Page.DisplayNumber;
            }
        }
    }
}

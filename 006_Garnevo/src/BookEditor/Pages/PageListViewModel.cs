using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using PageThumbnails;

namespace BookEditor.Pages
{
    // The page list's selection helpers, its page collections and the container it edits
    // (BookFrameControl.xaml.cs).
    internal partial class PageListViewModel
    {
        private static readonly Regex PageRange = new Regex(@"^\s*(#?)(\d+)\s*(?:-\s*(\d+))?\s*$");

        public PageListViewModel()
        {
            EditPageCommand = new RoutedCommand();
            InsertVideoCommand = new RoutedCommand();
            InsertImageCommand = new RoutedCommand();
            InsertLinkCommand = new RoutedCommand();
            InsertProductCommand = new RoutedCommand();
            AppendPagesCommand = new RoutedCommand();
            InsertPagesCommand = new RoutedCommand();
            ReplacePagesCommand = new RoutedCommand();
            RemovePagesCommand = new RoutedCommand();
            AdjustBookSizeCommand = new RoutedCommand();
            ReconvertPagesCommand = new RoutedCommand();
            SetMinZoomCommand = new RoutedCommand();
            SetMaxZoomCommand = new RoutedCommand();
            CustomSelectCommand = new RoutedCommand();
            AddPagesToTOCCommand = new RoutedCommand();
            GotoPageCommand = new RoutedCommand();
            MovePagesCommand = new RoutedCommand();
            ReversePagesOrderCommand = new RoutedCommand();
            ShufflePagesCommand = new RoutedCommand();
            SetAsFirstPageCommand = new RoutedCommand();
            ResetNumerationCommand = new RoutedCommand();
            AdvancedNumerationCommand = new RoutedCommand();
            SplitPagesCommand = new RoutedCommand();
            UnitePagesCommand = new RoutedCommand();
            Pages = new ObservableCollection<PageThumbnailViewModel>();
        }

        /// <summary>
        /// Shows the pages of a book, in its order, each once.
        /// </summary>
        public void Load(IEnumerable<BookPage> pages)
        {
            Pages = new ObservableCollection<PageThumbnailViewModel>(pages.Select((page, index) => new PageThumbnailViewModel(page) { DataIndex = index }));
            selectedPage = null;
            RaisePropertyChanged(PagesChangedArgs);
            RaisePropertyChanged(SelectedPagesChangedArgs);
        }

        /// <summary>
        /// The pages waiting to be placed.
        /// </summary>
        public PagesColl PagesPool { get; set; }

        /// <summary>
        /// The page the list composes (a product page), with its own pool.
        /// </summary>
        public PageContainer ContainerObj { get; set; }

        public IEnumerable<RenumerotationType> AvailableNumberingTypes { get; set; } = (RenumerotationType[])Enum.GetValues(typeof(RenumerotationType));

        /// <summary>
        /// The index of the first selected page, -1 when none is selected.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (Pages == null)
                    return -1;
                for (int i = 0; i < Pages.Count; i++)
                    if (Pages[i].IsSelected)
                        return i;
                return -1;
            }
        }

        /// <summary>
        /// Selects a page of the list; false for a page the list does not hold.
        /// </summary>
        private bool SelectPage(PageThumbnailViewModel page)
        {
            if (page == null || Pages == null || !Pages.Contains(page))
                return false;
            page.IsSelected = true;
            return true;
        }

        private PagesColl getPagesColl()
        {
            return Pages;
        }

        /// <summary>
        /// The list's thumbnail of the page, or a new one.
        /// </summary>
        private PageThumbnailViewModel getPageViewModel(BookPage data)
        {
            return (Pages == null ? null : Pages.FirstOrDefault(vm => ReferenceEquals(vm.Data, data))) ?? new PageThumbnailViewModel(data);
        }

        private PageThumbnailViewModel decorated(PageThumbnailViewModel page)
        {
            if (Pages != null && !Pages.Contains(page))
                Pages.Add(page);
            return page;
        }

        /// <summary>
        /// Removes the pages at the indices and gives their data in index order.
        /// </summary>
        private static IEnumerable<BookPage> removePagesAt(NotifyingCollection<PageThumbnailViewModel> pages, IEnumerable<int> indices)
        {
            var sorted = indices.Distinct().Where(i => i >= 0 && i < pages.Count).OrderBy(i => i).ToList();
            var removed = sorted.Select(i => pages[i].Data).ToList();
            foreach (int i in Enumerable.Reverse(sorted))
                pages.RemoveAt(i);
            return removed;
        }

        /// <summary>
        /// Moves a page to the index in the list, adding it when the list lacks it.
        /// </summary>
        private void movePageToIndex(BookPage page, int index)
        {
            var vm = getPageViewModel(page);
            Pages.Remove(vm);
            Pages.Insert(Math.Max(0, Math.Min(index, Pages.Count)), vm);
        }

        /// <summary>
        /// Selects the pages of a range by number ("10-15", "7") or by id ("#10-15"); false when
        /// the text is no range or no page matches.
        /// </summary>
        private bool SelectPagesFromString(string text)
        {
            Match match = PageRange.Match(text ?? string.Empty);
            if (!match.Success || Pages == null)
                return false;
            bool byId = match.Groups[1].Value == "#";
            int from = int.Parse(match.Groups[2].Value);
            int to = match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : from;
            var pages = Pages.Where(vm =>
            {
                int key = byId ? vm.Data.IDInt : vm.PageTag;
                return key >= Math.Min(from, to) && key <= Math.Max(from, to);
            }).ToList();
            if (pages.Count == 0)
                return false;
            SelectedPages = pages;
            return true;
        }
    }
}

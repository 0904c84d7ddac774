using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using PageThumbnails;

namespace BookEditor.Pages
{
    /// <summary>
    /// The page list's thumbnails as one collection of pages: its spreads, and the reordering the
    /// list's commands do (PageListViewModel). Changes go to the list it wraps.
    /// </summary>
    internal class PagesColl : NotifyingCollection<PageThumbnailViewModel>
    {
        private static readonly Random Random = new Random();

        public PagesColl(IList<PageThumbnailViewModel> pages) : base(pages)
        {
        }

        /// <summary>
        /// The list's pages, each thumbnail told its position.
        /// </summary>
        public static implicit operator PagesColl(ObservableCollection<PageThumbnailViewModel> pages)
        {
            for (int i = 0; i < pages.Count; i++)
                pages[i].DataIndex = i;
            return new PagesColl(pages);
        }

        public IList<PageThumbnailViewModel> PageVMs
        {
            get { return this; }
        }

        /// <summary>
        /// The first selected page, null when none is.
        /// </summary>
        public BookPage SelectedPage
        {
            get { return this.Where(vm => vm.IsSelected).Select(vm => vm.Data).FirstOrDefault(); }
        }

        protected override object DataOf(PageThumbnailViewModel item)
        {
            return item.Data;
        }

        /// <summary>
        /// The spread holding the page at the index: a wide page alone, otherwise the left and
        /// right page side by side; empty past the end.
        /// </summary>
        public PagesColl GetSelectedPageSpread(int index)
        {
            var spread = new List<PageThumbnailViewModel>();
            if (index >= 0 && index < Count)
            {
                var page = this[index];
                if (page.Data.IsWide)
                    spread.Add(page);
                else if (page.Data.IsLeftPage)
                {
                    spread.Add(page);
                    if (index + 1 < Count && this[index + 1].Data.IsRightPage)
                        spread.Add(this[index + 1]);
                }
                else
                {
                    if (index > 0 && this[index - 1].Data.IsLeftPage)
                        spread.Add(this[index - 1]);
                    spread.Add(page);
                }
            }
            return new PagesColl(spread);
        }

        public PagesColl GetNextPageSpread(int index)
        {
            return GetSelectedPageSpread(index);
        }

        public void RemoveRange(IEnumerable<PageThumbnailViewModel> pages)
        {
            foreach (var page in pages.ToList())
                Remove(page);
        }

        public void Reverse(int index, int count)
        {
            var range = this.Skip(index).Take(count).Reverse().ToList();
            for (int i = 0; i < range.Count; i++)
                this[index + i] = range[i];
        }

        public void Shuffle(int index, int count)
        {
            var range = this.Skip(index).Take(count).OrderBy(vm => Random.Next()).ToList();
            for (int i = 0; i < range.Count; i++)
                this[index + i] = range[i];
        }

        /// <summary>
        /// Moves every page to the other side, so the first page starts on the other side.
        /// </summary>
        public void SwitchPageSides()
        {
            foreach (var page in this)
                page.Data.NumerationIndex = page.Data.NumerationIndex + 1;
        }

        public void SwitchPagesSides(int first, int second)
        {
            if (first < 0 || second < 0 || first >= Count || second >= Count)
                return;
            var page = this[first];
            this[first] = this[second];
            this[second] = page;
        }

        /// <summary>
        /// Adds a new page to the collection and gives it.
        /// </summary>
        public BookPage AddObject(bool select)
        {
            var page = new BookPage();
            Add(new PageThumbnailViewModel(page) { IsSelected = select });
            return page;
        }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using PageThumbnails;

namespace BookEditor.Pages
{
    internal static class InteractivityUtils
    {
        /// <summary>
        /// Numbers the pages from the first index to the last, both included, from 1 on.
        /// </summary>
        public static void ResetNumerationDialog(ObservableCollection<PageThumbnailViewModel> pages, int first, int last)
        {
            for (int i = first; i <= last && i < pages.Count; i++)
                pages[i].Data.PageNumber = i - first + 1;
        }
    }

    internal static class PDFParserUtils
    {
        /// <summary>
        /// Numbers the given pages of the collection in their order, from 1 on.
        /// </summary>
        public static void NumerateTextPages(NotifyingCollection<PageThumbnailViewModel> collection, List<PageThumbnailViewModel> pages)
        {
            int number = 1;
            foreach (var page in pages)
                if (collection.Contains(page))
                    page.Data.PageNumber = number++;
        }
    }
}

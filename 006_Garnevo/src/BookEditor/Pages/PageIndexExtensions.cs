using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace BookEditor.Pages
{
    /// <summary>
    /// Splits moved pages, given in the order of their sorted indices, around the first one
    /// (PageListViewModel.MovePages).
    /// </summary>
    internal static class PageIndexExtensions
    {
        /// <summary>
        /// The pages whose index is greater than the first index.
        /// </summary>
        public static IEnumerable<BookPage> FilterGreaterIndices(this IEnumerable<BookPage> pages, IList<int> sortedIndices)
        {
            return pages.Where((page, i) => i < sortedIndices.Count && sortedIndices[i] > sortedIndices[0]);
        }

        /// <summary>
        /// The pages at the first index.
        /// </summary>
        public static IEnumerable<BookPage> WithinRange(this IEnumerable<BookPage> pages, IList<int> sortedIndices)
        {
            return pages.Where((page, i) => i < sortedIndices.Count && sortedIndices[i] == sortedIndices[0]);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace NavigationActions
{
    /// <summary>
    /// Finds the book page a numbered item (a jump destination) stands for (GoToAction.MatchesBook).
    /// </summary>
    static class NumberedItemLookup
    {
        /// <summary>
        /// The page among the given ones whose ID is the item's, or null.
        /// </summary>
        public static BookPage FindBookPageOrDefault(this Numbering.INumberedItem item, IEnumerable<BookPage> bookPages)
        {
            return bookPages.FirstOrDefault(a => ((Numbering.INumberedItem)a).ID == item.ID);
        }
    }
}

using System.Collections.Generic;

namespace Garnevo.Utilities
{
    internal static class CommonExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Moves the item at the index to the front, the others keeping their order; an index
        /// outside the list (such as -1 for an item not found) changes nothing.
        /// </summary>
        public static void MoveItemAtIndexToFirst<T>(this IList<T> list, int index)
        {
            if (index <= 0 || index >= list.Count) return;
            T item = list[index];
            list.RemoveAt(index);
            list.Insert(0, item);
        }
    }
}

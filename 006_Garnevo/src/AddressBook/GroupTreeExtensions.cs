using System;
using System.Collections.Generic;

namespace AddressBook
{
    /// <summary>
    /// Walks a tree of groups or rows (Filtering2.FilterNode).
    /// </summary>
    internal static class GroupTreeExtensions
    {
        /// <summary>
        /// The node itself, then each of its children's subtrees in order.
        /// </summary>
        public static IEnumerable<T> Expand<T>(this T node, Func<T, IEnumerable<T>> children)
        {
            yield return node;
            foreach (var child in children(node))
                foreach (var item in child.Expand(children))
                    yield return item;
        }
    }
}

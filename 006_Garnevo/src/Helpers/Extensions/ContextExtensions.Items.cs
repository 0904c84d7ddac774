using Visitors;

namespace Helpers.Extensions
{
    /// <summary>
    /// Part of the config property extensions (ContextExtensions.cs): what they ask of an item of
    /// a sequence value. The items they handle are schema nodes; an item's target is its node,
    /// which is refreshed.
    /// </summary>
    internal static partial class ContextExtensions
    {
        private static bool IsSupported(object item)
        {
            return item is TreeNodeBase;
        }

        private static void ResolveTarget(object item)
        {
            var node = item as TreeNodeBase;
            if (node != null)
                node.Refresh();
        }
    }
}

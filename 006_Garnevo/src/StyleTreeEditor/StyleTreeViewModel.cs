using Garnevo.Publisher2.Framework;

namespace StyleTreeEditor
{
    /// <summary>
    /// The skin (style tree) editor panel; its commands join the page properties view's bindings.
    /// </summary>
    internal class StyleTreeViewModel : CommandBindingHostBase
    {
        // Builds the node of a style item under its parent in the style tree, with the parent's
        // icons (App.Core3.TreeNode).
        public App.Core3.TreeNode CreateViewModel(App.Core3.TreeNode parent, App.Threading.DataSchemaNode styleItem)
        {
            return new App.Core3.TreeNode(parent.IconCatalog, styleItem, parent, this);
        }
    }
}

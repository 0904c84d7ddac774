using MediaColor = System.Windows.Media.Color;

namespace Garnevo.Publisher2.ViewModels.ContentEditor.Images.EditorObjects
{
    /// <summary>
    /// With no minimum size, this item can be resized all the way down to zero.
    /// </summary>
    internal class DefaultContentItemVM : ContentEditorItemVM
    {
        public DefaultContentItemVM(SchemaElements.SchemaElement pageEditorItem, string contentFolderPath)
            : base(pageEditorItem, contentFolderPath)
        {
        }

        /// <summary>
        /// The minimum width for the item to be able to be resized.
        /// </summary>
        public override double MinWidth
        {
            get { return 0; }
        }

        /// <summary>
        /// The minimum height for the item to be able to be resized.
        /// </summary>
        public override double MinHeight
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns the accent color that should be applied to the item's resizer thumbs.
        /// </summary>
        public override MediaColor AccentColor
        {
            // A default Color here has every channel zero, including alpha, so it is fully
            // transparent.
            get { return new MediaColor(); }
        }
    }
}

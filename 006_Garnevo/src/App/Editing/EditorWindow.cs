/*
 * Editor window built on MainWindow2 that exposes a SelectableItemsViewModel through a plain
 * get/set property and registers no command bindings beyond those the base class adds.
 */
using System.Windows.Input;
using App.Windowing2;
using PublisherCatalog;
using SelectionControls;

namespace App.Editing
{
    internal class EditorWindow : MainWindow2
    {
        public EditorWindow(ItemCatalog design, string itemName)
            : base()
        {
        }

        SelectableItemsViewModel editorVM;

        public SelectableItemsViewModel EditorVM
        {
            get { return editorVM; }
            set { editorVM = value; }
        }

        public override void AddCommandBindings(CommandBindingCollection bindings)
        {
            base.AddCommandBindings(bindings);
        }
    }
}

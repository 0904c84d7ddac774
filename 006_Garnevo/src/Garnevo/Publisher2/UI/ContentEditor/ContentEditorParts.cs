using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EditorShortcuts;

namespace Garnevo.Publisher2.UI.ContentEditor
{
    /// <summary>
    /// The editing surface of the content editor window (ContentEditorVM.AttachView).
    /// </summary>
    internal class ContentEditor : UserControl
    {
    }

    /// <summary>
    /// The popup of the content editor window that shows the properties of the selected items.
    /// </summary>
    internal class ContentEditorItemPropertiesPopupWindow : UserControl
    {
    }

    /// <summary>
    /// A side panel of the content editor window; its properties view opens on demand.
    /// </summary>
    internal class ContentEditorPanel : UserControl
    {
        public bool IsPropertiesOpen { get; set; }

        public void closeProperties()
        {
            IsPropertiesOpen = false;
        }
    }

    /// <summary>
    /// A page panel of the content editor window (its page browser shows one per page): it takes
    /// files dropped on it, with its editing (properties) view open.
    /// </summary>
    internal class ContentEditorGridPanel : Grid
    {
        private bool isEditingViewOpen;

        public bool isEditingWindowAvail()
        {
            return isEditingViewOpen;
        }

        public void openPropertiesView()
        {
            isEditingViewOpen = true;
        }

        /// <summary>
        /// The dropped files go to the window's content editor, onto the panel's page.
        /// </summary>
        public void dropFile(DragEventArgs e)
        {
            var editor = Window.GetWindow(this).DataContext as Garnevo.Publisher2.ViewModels.ContentEditor.ContentEditorVM;
            var page = DataContext as Garnevo.Publisher2.BookLayout.BookPageLayoutViewModel;
            var files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (editor == null || page == null || files == null)
                return;
            editor.SetCurrentPage(page.BookPage.Data);
            editor.HandleFileDrop(files);
        }
    }

    /// <summary>
    /// Binds the content editor's shortcuts (EditorShortcuts.KeyBindings.ContentEditor) to the
    /// application commands they stand for.
    /// </summary>
    internal class ContentEditorShortCutsManager
    {
        public KeyBinding[] createKeyBindings()
        {
            return new[]
            {
                new KeyBinding(ApplicationCommands.SelectAll, KeyBindings.ContentEditor.SelectAll),
                new KeyBinding(ApplicationCommands.Delete, KeyBindings.ContentEditor.Delete),
                new KeyBinding(ApplicationCommands.Undo, KeyBindings.ContentEditor.Undo),
                new KeyBinding(ApplicationCommands.Redo, KeyBindings.ContentEditor.Redo),
            };
        }
    }

    internal static class UIElements
    {
        /// <summary>
        /// Freezes the brush (when it can be frozen), so it is shared without change tracking.
        /// </summary>
        public static Brush BrushToFreeze(Brush brush)
        {
            if (brush.CanFreeze)
                brush.Freeze();
            return brush;
        }
    }
}

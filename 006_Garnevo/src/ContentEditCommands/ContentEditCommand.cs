using Garnevo.Publisher2.ViewModels.ContentEditor;

namespace ContentEditCommands
{
    /// <summary>
    /// One edit of the content editor over the given items, inserted or undone together.
    /// </summary>
    internal class ContentEditCommand
    {
        public ContentEditCommand(params ContentEditorItemVM[] items)
        {
            Items = items;
        }

        public ContentEditorItemVM[] Items { get; }
    }
}

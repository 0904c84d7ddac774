using Garnevo.Publisher2.ViewModels.ContentEditor;

namespace Controls5
{
    /// <summary>
    /// The editor of the content editor's selected items (the properties popup's
    /// SelectedContentItems): their place, size and colour, set on all of them at once.
    /// </summary>
    internal class ContentItemsEditor : ColorEditorBase<ContentEditorItemVM>
    {
        public ContentItemsEditor(ContentEditorItemVM[] items, ContentEditorVM contentEditor) : base(items, contentEditor)
        {
        }
    }
}

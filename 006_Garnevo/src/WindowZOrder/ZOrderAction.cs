namespace WindowZOrder
{
    /// <summary>
    /// A move of the selected items in their page's stacking order (the content editor's z-index
    /// commands: Translations.UI.ContentEditor.ContentEditor.ZIndex_*).
    /// </summary>
    internal enum ZOrderAction
    {
        BringToFront,
        BringForward,
        SendBackward,
        SendToBack
    }
}

namespace Graphics
{
    /// <summary>
    /// Handles a page viewer's PageChanged event (BookViewer.PageViewer).
    /// </summary>
    internal delegate void PageChangedHandler(object sender, BookViewer.PageViewer.PageChangedEventArgs e);
}

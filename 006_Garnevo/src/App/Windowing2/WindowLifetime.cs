namespace WindowHosting2
{
    /// <summary>
    /// The document a main window shows (MainWindow2.GetDocument, SetDocument).
    /// </summary>
    internal class WindowLifetime
    {
        public BookViewModel BookViewModel { get; set; }
    }
}

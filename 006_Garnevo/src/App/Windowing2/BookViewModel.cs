namespace WindowHosting2
{
    /// <summary>
    /// The view model of the book a document shows; its quick resources are let go when the
    /// window closes (MainWindow2.prepareForClosing).
    /// </summary>
    internal class BookViewModel
    {
        public void ResetQuickResources()
        {
        }
    }
}

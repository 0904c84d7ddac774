namespace ViewerFactories
{
    /// <summary>
    /// Makes the viewers a project window shows its publication in.
    /// </summary>
    internal interface IViewerFactory
    {
    }
}

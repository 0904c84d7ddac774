namespace Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent
{
    /// <summary>
    /// How a video of a page is fitted into its frame.
    /// </summary>
    internal enum ScalingMode
    {
        Unknown,
        Normal,
        Reel,
        Magazine
    }
}

/// <summary>
/// Quality steps of a page image by its resolution (LinkExtractor.GetQuality): Low under 64,
/// Medium under 128, High from 128.
/// </summary>
internal enum PageGeometry2
{
    Low,
    Medium,
    High
}

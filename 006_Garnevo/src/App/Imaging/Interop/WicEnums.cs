namespace App.Imaging.Interop
{
    /// <summary>
    /// WICBitmapPaletteType: the palette a WIC format converter builds (Custom: none).
    /// </summary>
    internal enum BitmapPaletteType
    {
        Custom = 0,
        MedianCut = 1
    }

    /// <summary>
    /// WICBitmapTransformOptions: the rotation and flip a WIC flip-rotator applies.
    /// </summary>
    internal enum BitmapTransformOptions
    {
        Rotate0 = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3,
        FlipHorizontal = 8,
        FlipVertical = 16
    }
}

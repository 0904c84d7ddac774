namespace ColorModels2
{
    /// <summary>
    /// The components a colour picker lets the user edit one at a time.
    /// </summary>
    public enum ColorComponent
    {
        Red,
        Green,
        Blue,
        Alpha,
        Hue,
        Saturation,
        Brightness
    }
}

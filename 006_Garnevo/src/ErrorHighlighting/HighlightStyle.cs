/*
 * Error highlight styles numbered zero to three; RedBackground is the default.
 */
namespace ErrorHighlighting
{
    public enum HighlightStyle
    {
        RedBackground = 0,
        RedBorder = 1,
        RedPin = 2,
        RedText = 3
    }
}

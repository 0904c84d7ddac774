/*
 * Screen modes where Default equals zero, the same value as Fullscreen.
 */
namespace ScreenModes
{
    public enum ScreenMode
    {
        Fullscreen = 0,
        Normal = 1,
        Custom = 2,
        Default = 0
    }
}

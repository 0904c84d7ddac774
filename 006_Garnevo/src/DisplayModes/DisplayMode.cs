/*
 * Display modes with a single member, Normal, which is zero.
 */
namespace DisplayModes
{
    public enum DisplayMode
    {
        Normal = 0
    }
}

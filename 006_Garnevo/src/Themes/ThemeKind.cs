/*
 * Theme kinds with a single member, Custom, which is zero.
 */
namespace Themes
{
    public enum ThemeKind
    {
        Custom = 0
    }
}

/*
 * Cursor shapes; Hand is one, so a default zero value names no member.
 */
namespace Cursors
{
    public enum CursorShape
    {
        Hand = 1
    }
}

/*
 * Horizontal alignment with two values, Left as zero and Right as one.
 */
namespace Alignment
{
    public enum HorizontalAlignment2
    {
        Left = 0,
        Right = 1
    }
}

/*
 * Share modes: None as zero and Share as one.
 */
namespace Sharing
{
    public enum ShareMode
    {
        None = 0,
        Share = 1
    }
}

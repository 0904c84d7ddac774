/*
 * Connection flags with a single member, None, which is zero.
 */
namespace ConnectionFlags
{
    internal enum ConnectionFlag
    {
        None = 0
    }
}

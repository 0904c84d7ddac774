/*
 * Status kinds with a single member, Unknown, which is zero.
 */
namespace Statuses
{
    public enum StatusKind
    {
        Unknown = 0
    }
}

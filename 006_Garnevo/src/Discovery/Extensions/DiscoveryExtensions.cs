/*
 * Gives a status kind's display name, which is just its enum member name.
 */
using App.Common;

namespace Discovery.Extensions
{
    internal static class DiscoveryExtensions
    {
        public static string GetDisplayName(this StatusKind kind)
        {
            return kind.ToString();
        }
    }
}

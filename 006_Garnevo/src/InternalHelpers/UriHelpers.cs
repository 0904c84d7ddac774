/*
 * Internal static helper with one method that supplies a base Uri.
 */
using System;
using System.Windows.Threading;

namespace InternalHelpers
{
    internal static class UriHelpers
    {
        public static Uri BaseUri()
        {
            return null;
        }
    }
}

using System;
using System.IO;

namespace ___codefort
{
    /// <summary>
    /// Where a publication is in its way out.
    /// </summary>
    internal enum PublicationStateKind
    {
        Preparing,
        Publishing,
        Published,
        Failed
    }

    internal class PublicationState2
    {
        public PublicationStateKind State { get; set; }
    }

    /// <summary>
    /// Takes the end of the running operation's result over before its handlers hear of it.
    /// </summary>
    internal interface xp
    {
        void __nb731dbe101336f426efb9254();
    }

    internal static class FileNameHelper
    {
        public static readonly Func<string, string> txr = Path.GetFileName;

        public static string txw(string path, Func<string, string> target)
        {
            return target(path);
        }
    }

    internal static class ComparisonHelper
    {
        public static readonly Func<string, string, bool> EqualityTarget = string.Equals;

        public static bool AreEqual(string first, string second, Func<string, string, bool> target)
        {
            return target(first, second);
        }
    }

    internal static class ValueFormatter
    {
        public static long Format(ulong value)
        {
            return value > long.MaxValue ? long.MaxValue : (long)value;
        }
    }
}

using System;
using System.Text.RegularExpressions;
using log4net;

namespace Garnevo.Publisher2.Debugging
{
    /// <summary>
    /// Checks the program relies on; a failed check throws, so the caller goes no further.
    /// </summary>
    internal static class Assert
    {
        public static T IsCastableTo<T>(object value)
        {
            if (!(value is T))
                throw new InvalidOperationException(string.Format("Expected a {0}, got {1}.", typeof(T).Name, value == null ? "null" : value.GetType().Name));
            return (T)value;
        }

        public static void AreEqual<T>(T expected, T actual, string message)
        {
            if (!Equals(expected, actual))
                throw new InvalidOperationException(message);
        }

        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }

    /// <summary>
    /// The program's log. A message names its values in braces ("{ProjectFolder}"); they are
    /// filled from the arguments in order.
    /// </summary>
    internal static class Logger
    {
        private static readonly ILog log = LogManager.GetLogger("Publisher2");

        public static void WriteInformation(string message, params object[] args)
        {
            log.Info(Fill(message, args));
        }

        public static void WriteError(Exception exception)
        {
            log.Error(exception.Message, exception);
        }

        internal static string Fill(string message, object[] args)
        {
            int next = 0;
            return Regex.Replace(message, @"\{[^{}]+\}", m => next < args.Length ? Convert.ToString(args[next++]) : m.Value);
        }
    }
}

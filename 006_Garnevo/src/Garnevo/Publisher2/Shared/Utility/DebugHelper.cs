using System;
using log4net;

namespace Garnevo.Publisher2.Shared.Utility
{
    /// <summary>
    /// Writes handled exceptions to the program's log instead of letting them escape.
    /// </summary>
    internal static class DebugHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DebugHelper));

        public static void Exception(Exception exception, string message)
        {
            log.Error(message, exception);
        }
    }
}

using System;

namespace Garnevo.Publisher2.Shared.Utility
{
    /// <summary>
    /// Runs work that may fail for passing reasons (a busy file, a control in mid-update) again
    /// before giving up.
    /// </summary>
    internal static class CornerCases
    {
        public const int DefaultAttempts = 3;

        /// <summary>
        /// Runs <paramref name="action"/> up to <paramref name="attempts"/> times. Each failure but
        /// the last goes to <paramref name="onRetry"/>; the last goes to <paramref name="onFailure"/>
        /// and false is returned. Either handler may be null.
        /// </summary>
        public static bool TryMultipleTimes(Action action, Action<Exception> onRetry, Action<Exception> onFailure, int attempts = DefaultAttempts)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    action();
                    return true;
                }
                catch (Exception ex)
                {
                    if (attempt >= attempts)
                    {
                        if (onFailure != null) onFailure(ex);
                        return false;
                    }
                    if (onRetry != null) onRetry(ex);
                }
            }
        }
    }
}

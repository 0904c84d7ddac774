using System;

namespace UITools
{
    /// <summary>
    /// Runs a check that a failure must not stop: a drop helper's test of a dragged item.
    /// </summary>
    internal static class Even
    {
        /// <summary>
        /// What the function returns, or the fallback when it throws.
        /// </summary>
        public static T Try<T>(Func<T> function, T fallback)
        {
            try
            {
                return function();
            }
            catch (Exception)
            {
                return fallback;
            }
        }
    }
}

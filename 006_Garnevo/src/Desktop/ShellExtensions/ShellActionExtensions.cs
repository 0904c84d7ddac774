/*
 * Tests, sets and clears ShellAction flag bits, returning a new value without changing its inputs.
 */
using Desktop.Shell;

namespace Desktop.ShellExtensions
{
    internal static class ShellActionExtensions
    {
        /// <summary>
        /// True only when every bit of b is set in a; for example, None|Logout is 5, and 5&amp;4
        /// gives 4, so Logout is found.
        /// </summary>
        public static bool ContainsAction(this ShellWindow.ShellAction a, ShellWindow.ShellAction b)
        {
            return (a & b) == b;
        }

        public static ShellWindow.ShellAction Add(this ShellWindow.ShellAction source, ShellWindow.ShellAction action)
        {
            return source | action;
        }
        
        public static ShellWindow.ShellAction Remove(this ShellWindow.ShellAction source, ShellWindow.ShellAction action)
        {
            return source & ~action;
        }
    }
}

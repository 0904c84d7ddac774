/*
 * Marks a menu entry as a separator, built with null header, command, icon and texts.
 */
using MenuItems;

namespace SeparatorMenuItems
{
    internal class SeparatorMenuItem : MenuItem2
    {
        public SeparatorMenuItem()
            : base(null, null, null, null, null)
        {
        }

        public bool IsSeparator
        {
            get { return true; }
        }
    }
}

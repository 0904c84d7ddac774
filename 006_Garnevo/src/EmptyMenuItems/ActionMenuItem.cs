/*
 * Menu item type that adds nothing to MenuItem2; its constructor forwards all seven arguments,
 * with enabled and visible defaulting to true.
 */
using System;
using System.Windows.Input;
using MenuItems;

namespace EmptyMenuItems
{
    internal class ActionMenuItem : MenuItem2
    {
        public ActionMenuItem(
            string header,
            ICommand command,
            Uri iconUri,
            string headerText,
            string subtitle,
            bool isEnabled = true,
            bool isVisible = true)
            : base(header, command, iconUri, headerText, subtitle, isEnabled, isVisible)
        {
        }
    }
}

/*
 * Menu item that can hold a nested list of MenuItem2 entries, and is otherwise built exactly like
 * its base item.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using MenuItems;

namespace GroupMenuItems
{
    internal class MenuGroup : MenuItem2
    {
        /// <summary>
        /// Null after construction, so callers must assign Collections before reading from it or
        /// adding to it.
        /// </summary>
        private ObservableCollection<MenuItem2> _collections;

        public MenuGroup(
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

        public ObservableCollection<MenuItem2> Collections
        {
            get { return _collections; }
            set { _collections = value; }
        }
    }
}

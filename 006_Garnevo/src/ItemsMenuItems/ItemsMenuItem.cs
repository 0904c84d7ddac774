/*
 * Holds an observable list of MenuItem2 entries on a command-binding host.
 */
using System.Collections.ObjectModel;
using Garnevo.Publisher2.Framework;
using MenuItems;

namespace ItemsMenuItems
{
    internal class ItemsMenuItem : CommandBindingHostBase
    {
        private ObservableCollection<MenuItem2> _items;

        public ItemsMenuItem()
        {
            // Starts empty so Items is non-null until a caller replaces it.
            _items = new ObservableCollection<MenuItem2>();
        }

        public ObservableCollection<MenuItem2> Items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}

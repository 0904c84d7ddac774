/*
 * Adds an integer id and a SeriesRecord to a MenuItem2, passing every constructor argument
 * unchanged to the base item.
 */
using System;
using System.Windows.Input;
using ItemCollections;
using MenuItems;

namespace CollectionMenuItems
{
    internal class CollectionMenuItem : MenuItem2
    {
        /// <summary>
        /// Zero until Id is set, because the constructor does not assign it.
        /// </summary>
        private int _id;

        /// <summary>
        /// Null until Collection is set.
        /// </summary>
        private SeriesRecord _collection;

        public CollectionMenuItem(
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

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public SeriesRecord Collection
        {
            get { return _collection; }
            set { _collection = value; }
        }
    }
}

/*
 * Registers an attached boolean property, FocusFirstVisibleTab, whose metadata sends changes of
 * its effective value to OnFocusFirstVisibleTabChanged. The getter always answers true. The
 * setter, the change callback and the collection, visibility, load and unload handlers all have
 * empty bodies.
 */
namespace TabFocusBehaviors
{
    using System;
    using System.Collections.Specialized;
    using System.Windows;
    using System.Windows.Controls;

    public class TabControlFocus
    {
        /// <summary>
        /// No default value is given in the metadata, so the property starts at false for every
        /// element.
        /// </summary>
        public static readonly DependencyProperty FocusFirstVisibleTabProperty =
            DependencyProperty.RegisterAttached(
                "FocusFirstVisibleTab",
                typeof(bool),
                typeof(TabControlFocus),
                new FrameworkPropertyMetadata(OnFocusFirstVisibleTabChanged));

        /// <summary>
        /// Returns true for any element, null included, without reading the property.
        /// </summary>
        public static bool GetFocusFirstVisibleTab(TabControl element)
        {
            return true;
        }

        /// <summary>
        /// Both arguments are ignored and nothing is stored.
        /// </summary>
        public static void SetFocusFirstVisibleTab(TabControl element, bool value)
        {
        }

        private static void OnFocusFirstVisibleTabChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private static void TabControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private static void Loaded(object sender, EventArgs e)
        {
        }

        private static void Unloaded(object sender, EventArgs e)
        {
        }

        private static void TryFocusFirstVisibleTab(ItemCollection collection)
        {
        }
    }
}

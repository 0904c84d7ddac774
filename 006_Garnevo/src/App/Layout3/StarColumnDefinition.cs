/*
 * A grid column definition whose width defaults to one star and is passed through a coercion
 * callback; it also registers a boolean attached property, true by default, whose changes go to a
 * static callback.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Layout3
{
    public class StarColumnDefinition : ColumnDefinition
    {
        public static DependencyProperty StarSizedProperty;

        static StarColumnDefinition()
        {
            // The attached property is registered under the name IsVisible, not StarSized, so that
            // registered name is the one the property system uses.
            StarSizedProperty = DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(StarColumnDefinition), new PropertyMetadata(true, new PropertyChangedCallback(OnStarSizedChanged)));
            // This override applies only to this type, so new columns start at 1*, one share of
            // the leftover space, unless Width is set.
            WidthProperty.OverrideMetadata(typeof(StarColumnDefinition), new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), null, CoerceWidth));
        }

        public bool IsVisible
        {
            get { return true; }
            set { }
        }

        public static void SetStarSized(DependencyObject element, bool value)
        {
        }

        public static bool GetStarSized(DependencyObject element)
        {
            return true;
        }

        private static void OnStarSizedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private static object CoerceWidth(DependencyObject d, object baseValue)
        {
            return null;
        }
    }
}

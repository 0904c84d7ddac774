/*
 * Adds six dependency properties to a WPF Button: an icon URI, icon width and height, caption text
 * and two collapse flags. Styles, templates and bindings can set and read them. Each CLR property
 * wraps GetValue and SetValue on its matching static field. The static constructor registers those
 * fields before any instance exists. No registration has a change callback, so setting IsCollapsed
 * or IsAlwaysCollapsed does nothing inside this class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Contracts2;

namespace IconButtons
{
    internal class IconButton : Button, ICollapsible
    {
        /// <summary>
        /// Each field is assigned only in the static constructor and registered with IconButton as
        /// owner, so a property of the same name on another class is a separate property.
        /// </summary>
        public static readonly DependencyProperty IconUriProperty;
        public static readonly DependencyProperty IconWidthProperty;
        public static readonly DependencyProperty IconHeightProperty;
        public static readonly DependencyProperty TextProperty;
        public static readonly DependencyProperty IsCollapsedProperty;
        public static readonly DependencyProperty IsAlwaysCollapsedProperty;

        public Uri IconUri
        {
            get => (Uri) this.GetValue(IconUriProperty);
            set => this.SetValue(IconUriProperty, value);
        }

        public double IconWidth
        {
            get => (double) this.GetValue(IconWidthProperty);
            set => this.SetValue(IconWidthProperty, value);
        }

        public double IconHeight
        {
            get => (double) this.GetValue(IconHeightProperty);
            set => this.SetValue(IconHeightProperty, value);
        }

        public string Text
        {
            get => (string) this.GetValue(TextProperty);
            set => this.SetValue(TextProperty, value);
        }

        public bool IsAlwaysCollapsed
        {
            get => (bool) this.GetValue(IsAlwaysCollapsedProperty);
            set => this.SetValue(IsAlwaysCollapsedProperty, value);
        }

        public bool IsCollapsed
        {
            get => (bool) this.GetValue(IsCollapsedProperty);
            set => this.SetValue(IsCollapsedProperty, value);
        }

        static IconButton()
        {
            IconUriProperty = DependencyProperty.Register(nameof(IconUri), typeof(Uri), typeof(IconButton), new PropertyMetadata(null));
            // The default must be written as 0.0 because Register checks that the default value
            // matches the declared type; an int 0 for typeof(double) would make the type
            // initializer throw.
            IconWidthProperty = DependencyProperty.Register(nameof(IconWidth), typeof(double), typeof(IconButton), new PropertyMetadata(0.0));
            IconHeightProperty = DependencyProperty.Register(nameof(IconHeight), typeof(double), typeof(IconButton), new PropertyMetadata(0.0));
            TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(IconButton), new PropertyMetadata(null));
            IsCollapsedProperty = DependencyProperty.Register(nameof(IsCollapsed), typeof(bool), typeof(IconButton), new PropertyMetadata(false));
            IsAlwaysCollapsedProperty = DependencyProperty.Register(nameof(IsAlwaysCollapsed), typeof(bool), typeof(IconButton), new PropertyMetadata(false));
        }
    }
}

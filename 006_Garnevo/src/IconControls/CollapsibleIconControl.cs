/*
 * Gives the templated toggle control the same six dependency properties as the icon button: icon
 * URI, icon width and height, caption text and the two collapse flags. Each is a CLR wrapper over
 * GetValue and SetValue. The static constructor registers them with this class as owner, so the
 * control's template can bind to them. Defaults are null, 0.0 and false. No callback links
 * IsCollapsed to IsAlwaysCollapsed, so each holds its own value.
 */
using System;
using System.Windows;
using Contracts2;
using StyledControls2;

namespace IconControls
{
    internal class CollapsibleIconControl : TemplatedControl, ICollapsible
    {
        /// <summary>
        /// These are registered once, in the static constructor, which runs before the first
        /// instance is created or any static member is accessed, so the wrappers below never read a
        /// null key.
        /// </summary>
        public static readonly DependencyProperty IconUriProperty;
        public static readonly DependencyProperty IconWidthProperty;
        public static readonly DependencyProperty IconHeightProperty;
        public static readonly DependencyProperty TextProperty;
        public static readonly DependencyProperty IsAlwaysCollapsedProperty;
        public static readonly DependencyProperty IsCollapsedProperty;

        public Uri IconUri
        {
            get => (Uri) this.GetValue(IconUriProperty);
            set => this.SetValue(IconUriProperty, value);
        }

        public double IconWidth
        {
            // Unboxing to double succeeds because the property is registered as double with a
            // double default, so an unset width reads 0.0.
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

        static CollapsibleIconControl()
        {
            IconUriProperty = DependencyProperty.Register(nameof(IconUri), typeof(Uri), typeof(CollapsibleIconControl), new PropertyMetadata(null));
            IconWidthProperty = DependencyProperty.Register(nameof(IconWidth), typeof(double), typeof(CollapsibleIconControl), new PropertyMetadata(0.0));
            IconHeightProperty = DependencyProperty.Register(nameof(IconHeight), typeof(double), typeof(CollapsibleIconControl), new PropertyMetadata(0.0));
            TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(CollapsibleIconControl), new PropertyMetadata(null));
            IsAlwaysCollapsedProperty = DependencyProperty.Register(nameof(IsAlwaysCollapsed), typeof(bool), typeof(CollapsibleIconControl), new PropertyMetadata(false));
            IsCollapsedProperty = DependencyProperty.Register(nameof(IsCollapsed), typeof(bool), typeof(CollapsibleIconControl), new PropertyMetadata(false));
        }
    }
}

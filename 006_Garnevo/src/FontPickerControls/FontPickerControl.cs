/*
 * A WPF custom control for choosing a font: it exposes the selected font as a dependency property
 * that binds two-way by default, plus a display family name string and a browse command. Changes
 * to the selected font are routed to the static OnFontChanged callback. The static constructor
 * points the default style key at this type, so the control's appearance comes from a theme style
 * keyed on FontPickerControl.
 */
using FontBindings;
using Fonts.Metadata;

namespace FontPickerControls
{
    class FontPickerControl : System.Windows.Controls.Control
    {
        private FontViewModel _fontViewModel;
        private System.Windows.Input.ICommand _BrowseCommand;

        public SwfFontInfo CurrentFont
        {
            // Bindings and XAML set the value through the dependency property system directly
            // rather than this wrapper, so reactions to changes belong in OnFontChanged.
            get => (SwfFontInfo)GetValue(CurrentFontProperty);
            set => SetValue(CurrentFontProperty, value);
        }

        /// <summary>
        /// Registered under the name "CurrentFont"; XAML bindings and styles
        /// address it by that registered name.
        /// </summary>
        public static readonly System.Windows.DependencyProperty CurrentFontProperty =
            System.Windows.DependencyProperty.Register(nameof(CurrentFont), typeof(SwfFontInfo),
                typeof(FontPickerControl),
                new System.Windows.FrameworkPropertyMetadata(null,
                    System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new System.Windows.PropertyChangedCallback(OnFontChanged)));

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DisplayFontFamilyProperty =
            System.Windows.DependencyProperty.Register(nameof(DisplayFontFamily), typeof(string),
                typeof(FontPickerControl),
                new System.Windows.FrameworkPropertyMetadata(string.Empty));

        private FontViewModel FontHandler
        {
            get => _fontViewModel;
        }

        /// <summary>
        /// Static because the property is registered once per type; d is the FontPickerControl
        /// whose CurrentFont changed, and e carries the old and new values.
        /// </summary>
        private static void OnFontChanged(System.Windows.DependencyObject d,
            System.Windows.DependencyPropertyChangedEventArgs e)
        {
        }

        public string DisplayFontFamily
        {
            get => (string)GetValue(DisplayFontFamilyProperty);
            private set => SetValue(DisplayFontFamilyProperty, value);
        }

        public System.Windows.Input.ICommand BrowseCommand
        {
            get => _BrowseCommand;
            private set => _BrowseCommand = value;
        }

        static FontPickerControl()
        {
            // Without this override the control would use its base class's style key and lose its
            // own template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FontPickerControl),
                new System.Windows.FrameworkPropertyMetadata(typeof(FontPickerControl)));
        }
    }
}

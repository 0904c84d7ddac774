/*
 * Defines a WPF color picker control whose public state is held in dependency properties: the
 * current Color, an InitialColor, an Alpha value, a hex string, a pointer Position, a selected
 * color space, and flags for alpha, eyedropper, live preview and filter display. Its look comes
 * from the default style keyed to this type. The logic that runs links three of those properties:
 * a HexValue that parses as a color replaces Color, and each change of Color is then copied into
 * InitialColor. Color and LastSelectedColorComponent bind two-way by default, so a bound source
 * receives edits without declaring Mode=TwoWay.
 */
namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
{
    using System.Diagnostics.CodeAnalysis;
    using ColorPickerEvents;
    using System;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using ColorPickerCore;
    using Color = System.Windows.Media.Color;

    using ColorModels2;
    using Point = System.Windows.Point;

    /// <summary>
    /// Declares the named parts a ControlTemplate for this control is expected to supply, with the
    /// element type each part is declared as; tools and designers read these attributes.
    /// </summary>
    [TemplatePart(Name = "colorMap", Type = typeof(TextBox))]
    [TemplatePart(Name = "rgbColorSpace", Type = typeof(TextBox))]
    [TemplatePart(Name = "hsbColorSpace", Type = typeof(TextBox))]
    public class ColorPickerControl : Control
    {
        /// <summary>
        /// Each control instance creates its own color-space and color-map objects at construction,
        /// so two pickers never share these.
        /// </summary>
        private HSBColorSpace _hsbColorSpace = new HSBColorSpace();
        private RGBColorSpace _rgbColorSpace = new RGBColorSpace();
        private ColorMap _colorMap = new ColorMap();
        private System.Windows.Controls.Border _eyedropperBorder;
        private bool _isPopupOpenByUser = false;

        /// <summary>
        /// Color defaults to opaque white (A, R, G and B all 255) and binds two-way by default; its
        /// change callback pushes every new value into InitialColor.
        /// </summary>
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(ColorPickerControl), new FrameworkPropertyMetadata(Color.FromArgb(255, 255, 255, 255), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnColorPropertyChanged)));
        /// <summary>
        /// InitialColor has the same opaque white default, so both properties start equal before
        /// any callback has run.
        /// </summary>
        public static readonly DependencyProperty InitialColorProperty = DependencyProperty.Register("InitialColor", typeof(Color), typeof(ColorPickerControl), new UIPropertyMetadata(Color.FromArgb(255, 255, 255, 255), new PropertyChangedCallback(OnInitialColorPropertyChanged)));
        /// <summary>
        /// Alpha is an int defaulting to 255, fully opaque on the 0 to 255 scale; the metadata has
        /// no coercion or validation, so any int value is stored as given.
        /// </summary>
        public static readonly DependencyProperty AlphaProperty = DependencyProperty.Register("Alpha", typeof(int), typeof(ColorPickerControl), new UIPropertyMetadata(255, new PropertyChangedCallback(OnAlphaChanged)));
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register("Position", typeof(Point), typeof(ColorPickerControl), new UIPropertyMetadata(new Point(0, 0)));
        /// <summary>
        /// HexValue starts as an empty string; its callback is what turns text into a Color.
        /// </summary>
        public static readonly DependencyProperty HexValueProperty = DependencyProperty.Register("HexValue", typeof(string), typeof(ColorPickerControl), new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(OnHexValuePropertyChanged)));
        public static readonly DependencyProperty IsAlphaEnabledProperty = DependencyProperty.Register("IsAlphaEnabled", typeof(bool), typeof(ColorPickerControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsEyedropEnabledProperty = DependencyProperty.Register("IsEyedropEnabled", typeof(bool), typeof(ColorPickerControl), new UIPropertyMetadata(false));
        /// <summary>
        /// Live preview is the only flag that defaults to true; the alpha, eyedropper and filter
        /// flags default to false.
        /// </summary>
        public static readonly DependencyProperty IsLivePreviewEnabledProperty = DependencyProperty.Register("IsLivePreviewEnabled", typeof(bool), typeof(ColorPickerControl), new UIPropertyMetadata(true));
        /// <summary>
        /// Two-way by default like Color; the default is the enum's zero value.
        /// </summary>
        public static readonly DependencyProperty LastSelectedColorComponentProperty = DependencyProperty.Register("LastSelectedColorComponent", typeof(ColorComponent), typeof(ColorPickerControl), new FrameworkPropertyMetadata(default(ColorComponent), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty UseFilterProperty = DependencyProperty.Register("UseFilter", typeof(bool), typeof(ColorPickerControl), new UIPropertyMetadata(false, null));
        /// <summary>
        /// Registered with no callback, so assigning a color space runs no logic in this control.
        /// </summary>
        public static readonly DependencyProperty SelectedColorSpaceProperty = DependencyProperty.Register("SelectedColorSpace", typeof(ColorPickerBase), typeof(ColorPickerControl), new UIPropertyMetadata((PropertyChangedCallback)null));

        static ColorPickerControl()
        {
            // Makes WPF look up the implicit style keyed by ColorPickerControl instead of the base
            // Control style; without this the control would get Control's style and no template of
            // its own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorPickerControl), new FrameworkPropertyMetadata(typeof(ColorPickerControl)));
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
        }

        private void hsbColorSpace_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {

        }

        private void rgbColorSpace_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {

        }

        /// <summary>
        /// Gets the current color.
        /// </summary>
        /// <value>The color.</value>
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        /// <summary>
        /// WPF calls this only when the effective value of Color changes, so setting the same color
        /// again does not re-copy it.
        /// </summary>
        private static void OnColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A hard cast is used because the property is registered on this type, so d is a
            // ColorPickerControl.
            var control = (ColorPickerControl)d;
            // Example: setting Color to opaque red makes InitialColor opaque red too, which in
            // turn raises OnInitialColorPropertyChanged.
            control.InitialColor = control.Color;
        }

        private void updateAll(Color color)
        {
        }

        public Color InitialColor
        {
            get { return (Color)GetValue(InitialColorProperty); }
            set { SetValue(InitialColorProperty, value); }
        }

        public ColorComponent LastSelectedColorComponent
        {
            get { return (ColorComponent)GetValue(LastSelectedColorComponentProperty); }
            set { SetValue(LastSelectedColorComponentProperty, value); }
        }

        private static void OnInitialColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ColorPickerControl)d;
        }

        private void updateARGB(Color color)
        {
        }

        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public string HexValue
        {
            get { return (string)GetValue(HexValueProperty); }
            set { SetValue(HexValueProperty, value); }
        }

        /// <summary>
        /// Parses the new hex text with WPF's ColorConverter and, on success, writes the result
        /// into Color.
        /// </summary>
        private static void OnHexValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorPickerControl control = (ColorPickerControl)d;
            try
            {
                // ColorConverter accepts forms such as "#FF0000" (opaque red), "#80FF0000" (the
                // same red with alpha 0x80) and named colors such as "Red".
                object converted = ColorConverter.ConvertFromString(control.HexValue);
                if (converted != null)
                {
                    // Setting Color here raises OnColorPropertyChanged, so a parsed hex value also
                    // becomes the InitialColor.
                    control.Color = (Color)converted;
                }
            }
            catch (FormatException)
            {
            }

        }

        private void onClosePopup()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control displays its alpha editor
        /// </summary>
        public bool IsAlphaEnabled
        {
            get { return (bool)GetValue(IsAlphaEnabledProperty); }
            set { SetValue(IsAlphaEnabledProperty, value); }
        }

        public int Alpha
        {
            get { return (int)GetValue(AlphaProperty); }
            set { SetValue(AlphaProperty, value); }
        }

        /// <summary>
        /// Uses a safe cast with a null check, so it returns without effect when the sender is not
        /// a ColorPickerControl.
        /// </summary>
        private static void OnAlphaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorPickerControl control = d as ColorPickerControl;
            if (control == null)
            {
                return;
            }

        }

        /// <summary>
        /// Called when [popup opened].
        /// </summary>
        private void onPopupOpened()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control displays its eyedropper button.
        /// </summary>
        public bool IsEyedropEnabled
        {
            get { return (bool)GetValue(IsEyedropEnabledProperty); }
            set { SetValue(IsEyedropEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use live preview
        /// </summary>
        public bool IsLivePreviewEnabled
        {
            get { return (bool)GetValue(IsLivePreviewEnabledProperty); }
            set { SetValue(IsLivePreviewEnabledProperty, value); }
        }

        /// <summary>
        /// Typed as ColorPickerBase, so any object derived from it can be assigned as the selected
        /// color space.
        /// </summary>
        public ColorPickerBase SelectedColorSpace
        {
            get { return (ColorPickerBase)GetValue(SelectedColorSpaceProperty); }
            set { SetValue(SelectedColorSpaceProperty, value); }
        }

        /// <summary>
        /// Gets/sets to use light/dark filters to preview colors
        /// </summary>
        public bool UseFilter
        {
            // Like the other flags, this only stores the value; the shown code takes no action
            // when it changes.
            get { return (bool)GetValue(UseFilterProperty); }
            set { SetValue(UseFilterProperty, value); }
        }

        /// <summary>
        /// Eyedrops the button mouse down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void eyedropButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        private bool isColorSpaceRadioChecked(ColorSpaceComponent e)
        {
            return true;
        }

        /// <summary>
        /// Common method for all ColorSpace Radio Unchecked event
        /// </summary>
        /// <param name="e"></param>
        private bool isColorSpaceRadioUnChecked(ColorSpaceComponent e)
        {
            return true;
        }
    }
}

/*
 * Defines the abstract WPF control base for one channel of a colour picker. Its dependency
 * properties hold the channel's value, range, unit, selection state, display character and
 * editability. Derived classes supply the colour map images, the mapping between points and
 * colours, and the channel Key. Filter and GenerateBackgroundImageSource turn those images into
 * bitmap sources, and GenerateDataCore tells listeners to fetch them again.
 */
using System;
using Garnevo.Publisher2.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ColorPickerCore;
using ColorModels2;
using ValueCodes;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
    {
    /// <summary>
    /// Tells control template authors that the template should provide a TextBox named
    /// PART_TextBox.
    /// </summary>
    [TemplatePart( Name = "PART_TextBox",   Type = typeof (TextBox) )]
    public abstract class ColorSpaceComponent : Control
        {
        /// <summary>
        /// These fields are assigned once, in the static constructor, and all instances share them;
        /// each instance's actual value lives in its own DependencyObject store.
        /// </summary>
        public static readonly DependencyProperty      ValueProperty;
        public static readonly DependencyProperty      MinValueProperty;
        public static readonly DependencyProperty      MaxValueProperty;
        public static readonly DependencyProperty      UnitProperty;
        public static readonly DependencyProperty      IsSelectedProperty;
        public static readonly DependencyProperty      DisplayCharacterProperty;
        public static readonly DependencyProperty      IsUISelectableProperty;
        public static readonly DependencyProperty      IsEditableProperty;
        /// <summary>
        /// Filter calls this with 256 by 256. A null result makes Filter return null.
        /// </summary>
        public        abstract Image                   CreateColorMap ( int width, int height );
        /// <summary>
        /// GenerateBackgroundImageSource calls this with a 1 by 256 strip and a null style, so an
        /// override must accept a null style.
        /// </summary>
        public        abstract Image                   CreateNormalColorMap ( int width, int height, ColorPickerBase style );
        /// <summary>
        /// PointFromColor is the inverse of this mapping, so an override of one should stay
        /// consistent with the other.
        /// </summary>
        public        abstract ColorSample             ColorAtPoint( Point point, ColorPickerBase vSelector );
        public        abstract ColorComponent          Key { get; }
        public        abstract Point                   PointFromColor ( Color color, ColorPickerBase c );

        /// <summary>
        /// Runs once, before the type is first used. Value is registered with OnValueChanged and
        /// IsSelected with OnIsSelectedChanged. The other properties get only defaults:
        /// IsUISelectable and IsEditable default to true, and DisplayCharacter defaults to an empty
        /// string.
        /// </summary>
        static ColorSpaceComponent()
            {
            //One time override
            ValueProperty                           = DependencyProperty.Register( "Value",            typeof (int),       typeof (ColorSpaceComponent), new UIPropertyMetadata( 0, new PropertyChangedCallback( OnValueChanged ) ) );
            // MinValue and MaxValue both default to 0, so the range has no width until something
            // sets them. Nothing here clamps Value into that range.
            MinValueProperty                        = DependencyProperty.Register( "MinValue",         typeof (int),       typeof (ColorSpaceComponent), new UIPropertyMetadata( 0 ) );
            MaxValueProperty                        = DependencyProperty.Register( "MaxValue",         typeof (int),       typeof (ColorSpaceComponent), new UIPropertyMetadata( 0 ) );
            UnitProperty                            = DependencyProperty.Register( "Unit",             typeof (ValueCode), typeof (ColorSpaceComponent), new UIPropertyMetadata( ValueCode.Value ) );
            IsSelectedProperty                      = DependencyProperty.Register( "IsSelected",       typeof (bool),      typeof (ColorSpaceComponent), new PropertyMetadata( false, new PropertyChangedCallback( OnIsSelectedChanged ) ) );
            DisplayCharacterProperty                = DependencyProperty.Register( "DisplayCharacter", typeof (string),    typeof (ColorSpaceComponent), new UIPropertyMetadata( string.Empty ) );
            IsUISelectableProperty                  = DependencyProperty.Register( "IsUISelectable",   typeof (bool),      typeof (ColorSpaceComponent), new UIPropertyMetadata( true ) );
            IsEditableProperty                      = DependencyProperty.Register( "IsEditable",       typeof (bool),      typeof (ColorSpaceComponent), new UIPropertyMetadata( true ) );
            // Makes WPF look up the theme style keyed by the ColorSpaceComponent type. Derived
            // classes inherit this key unless they override the metadata themselves.
            DefaultStyleKeyProperty.OverrideMetadata( typeof (ColorSpaceComponent), new FrameworkPropertyMetadata( typeof (ColorSpaceComponent) ) );
            }

        /// <summary>
        /// Bindings and styles call SetValue directly and bypass this wrapper, so any logic that
        /// must run on every change belongs in OnValueChanged, not in this setter.
        /// </summary>
        public        int              Value
            {
            get { return (int) GetValue( ValueProperty ); }
            set { SetValue( ValueProperty, value ); }
            }

        public        int              MinValue
            {
            get { return (int) GetValue( MinValueProperty ); }
            set { SetValue( MinValueProperty, value ); }
            }

        public        int              MaxValue
            {
            get { return (int) GetValue( MaxValueProperty ); }
            set { SetValue( MaxValueProperty, value ); }
            }

        public        ValueCode        Unit
            {
            get { return (ValueCode) GetValue( UnitProperty ); }
            set { SetValue( UnitProperty, value ); }
            }

        public        bool             IsSelected
            {
            get { return (bool) GetValue( IsSelectedProperty ); }
            set { SetValue( IsSelectedProperty, value ); }
            }

        public             string   DisplayCharacter
            {
            get { return (string) GetValue( DisplayCharacterProperty ); }
            set { SetValue( DisplayCharacterProperty, value ); }
            }

        public             bool     IsUISelectable
            {
            get { return (bool) GetValue( IsUISelectableProperty ); }
            set { SetValue( IsUISelectableProperty, value ); }
            }

        public             bool     IsEditable
            {
            get { return (bool) GetValue( IsEditableProperty ); }
            set { SetValue( IsEditableProperty, value ); }
            }

        /// <summary>
        /// Protected because the class is abstract; only derived classes construct it.
        /// </summary>
        protected ColorSpaceComponent ()
            {
            }

        private static void OnValueChanged( DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
            }

        private static void OnIsSelectedChanged( DependencyObject d, DependencyPropertyChangedEventArgs e) {}

        private void UpdateSelection() {}

        protected virtual void OnSizeChanged ( int width, int height ) {}

        public event EventHandler SelectionChanged;
        public event EventHandler ColorChanged;

        // The keys the grey-level components report: the lightness of the colour and its opacity.
        public static readonly ColorComponent MComponentKey = ColorComponent.Brightness;
        public static readonly ColorComponent AlphaComponentKey = ColorComponent.Alpha;

        // The images a ColorMap shows for this component: the map for the colour and the slider
        // beside it, and a notice when they were made again.

        public event EventHandler ImageSourceChanged;

        /// <summary>
        /// Asks the derived class for a 256 by 256 map and returns its Source. The result is null
        /// if the map is null or its Source is not a BitmapSource, because of the as-cast.
        /// </summary>
        public virtual System.Windows.Media.Imaging.BitmapSource Filter(Color color)
        {
            Image map = CreateColorMap(256, 256);
            return map != null ? map.Source as System.Windows.Media.Imaging.BitmapSource : null;
        }

        /// <summary>
        /// Returns the one-pixel-wide, 256-high slider strip, with the same null rules as Filter.
        /// </summary>
        public virtual System.Windows.Media.Imaging.BitmapSource GenerateBackgroundImageSource()
        {
            Image slider = CreateNormalColorMap(1, 256, null);
            return slider != null ? slider.Source as System.Windows.Media.Imaging.BitmapSource : null;
        }

        public virtual void GenerateDataCore()
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the check and the call cannot leave a null delegate to invoke.
            EventHandler handler = ImageSourceChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        }
    }

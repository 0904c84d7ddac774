/*
 * A WPF control that turns mouse presses and drags on its templated image border into a Position
 * given as 0..1 fractions of that border's size. It also keeps MainImageSource and
 * SliderImageSource in step with its Color and NormalComponent properties by calling the
 * component's Filter and GenerateBackgroundImageSource. The mouse handlers are attached in
 * OnApplyTemplate, so Position only reacts to the mouse once the template has been applied. The
 * selection flag is shared by the three handlers, so only a press on the border starts a drag.
 */
using System;
using System.IO;
using System.Linq;

using MediaInternal = System.Windows.Media;
using MediaEffects = System.Windows.Media.Effects;
using MediaImaging = System.Windows.Media.Imaging;

using System.Windows;
using System.Windows.Input;




namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
{
    [TemplatePart(Name = "PART_NormalComponentImageBorder", Type = typeof(System.Windows.Controls.Border))]
    [TemplatePart(Name = "PART_ImageBorder", Type = typeof(System.Windows.Controls.Border))]
    public class ColorMap : System.Windows.Controls.Control
    {
        #region Members
        /// <summary>
        /// Holds the PART_NormalComponentImageBorder template part, looked up once in
        /// OnApplyTemplate.
        /// </summary>
        private System.Windows.Controls.Border hitBorder;
        /// <summary>
        /// Holds the PART_ImageBorder template part; its mouse events drive Position, and its
        /// actual size is the range that pointer positions are scaled against.
        /// </summary>
        private System.Windows.Controls.Border borderThatReceivesImageBrush;
        /// <summary>
        /// Set on mouse down and cleared on mouse up, or when a move arrives with the left button
        /// released, so moves without an earlier press on the border leave Position alone.
        /// </summary>
        private bool bColorMapMouseSelectionInProgress;

        private static readonly Cursor PICKERCURSOR;
        #endregion

        #region Constructors

        /// <summary>
        /// Runs once per type, so every instance shares one cursor built from the resource bytes.
        /// </summary>
        static ColorMap()
        {
            // Makes the control look up its default style keyed by ColorMap rather than by the
            // base Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorMap), new FrameworkPropertyMetadata(typeof(ColorMap)));

            using (MemoryStream cursorStream = new MemoryStream(Publisher2.UI.CustomControls.Properties.Resources.PicSelector))
                PICKERCURSOR = new Cursor(cursorStream);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// The null checks mean the parts are looked up and the handlers attached only once, even
        /// if the template is applied again.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (borderThatReceivesImageBrush == null)
            {
                borderThatReceivesImageBrush = Template.FindName("PART_ImageBorder", this) as System.Windows.Controls.Border;
                borderThatReceivesImageBrush.MouseDown += new MouseButtonEventHandler(this.On_imageBorder_MouseDown);
                borderThatReceivesImageBrush.MouseMove += new MouseEventHandler(this.On_imageBorder_MouseMove);
                borderThatReceivesImageBrush.MouseUp += new MouseButtonEventHandler(this.On_imageBorder_MouseUp);
            }
            if (hitBorder == null)
                hitBorder = Template.FindName("PART_NormalComponentImageBorder", this) as System.Windows.Controls.Border;
        }

        #region On_ImageBorder Events

        /// <summary>
        /// Any mouse button starts a selection, but later moves only continue it while the left
        /// button is held.
        /// </summary>
        private void On_imageBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            bColorMapMouseSelectionInProgress = true;
            Point position = e.GetPosition(borderThatReceivesImageBrush);
            ChangeMapPosition(position);
        }
        private void On_imageBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (bColorMapMouseSelectionInProgress)
            {
                // A move with the left button already released ends the selection, which covers a
                // release that happened where this border got no MouseUp.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    Point position = e.GetPosition(borderThatReceivesImageBrush);
                    ChangeMapPosition(position);
                }
                else
                {
                    bColorMapMouseSelectionInProgress = false;
                }
            }
        }
        /// <summary>
        /// The flag is cleared before the final point is applied, so a stray later move cannot
        /// extend the selection.
        /// </summary>
        private void On_imageBorder_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (bColorMapMouseSelectionInProgress)
            {
                bColorMapMouseSelectionInProgress = false;
                Point position = e.GetPosition(borderThatReceivesImageBrush);
                ChangeMapPosition(position);
            }
        }

        /// <summary>
        /// Perform the position calculation when changed.
        /// </summary>
        /// <param name="position"></param>
        private void ChangeMapPosition(Point position)
        {
            // Clamps the pointer to the border and then scales it to fractions. Example: a border
            // of 200 by 100 and a pointer at (-15, 250) clamps to (0, 100), giving Position (0,
            // 1).
            double width = borderThatReceivesImageBrush.ActualWidth;
            // The usable range is the border itself, so the point never leaves its edges.
            // Example: border 200 wide gives X from 0 to 200.
            double maxX = width;
            double minX = 0;

            double height = borderThatReceivesImageBrush.ActualHeight;
            double maxY = height;
            double minY = 0;

            position.X = Math.Max(minX, position.X);
            position.X = Math.Min(maxX, position.X);
            position.Y = Math.Max(minY, position.Y);
            position.Y = Math.Min(maxY, position.Y);

            // Maps the clamped point to a 0..1 fraction of the border size. Example: border 200
            // wide, X 110 gives 110/200 = 0.55.
            double xPercent = position.X / width;
            double yPercent = position.Y / height;

            // Setting Position raises PositionChanged through the dependency property system.
            Position = new Point(xPercent, yPercent);
        }
        #endregion

        #endregion

        #region Dependency Properties
        /// <summary>
        /// The selected point as fractions of the image border, from 0 to 1 on each axis; it
        /// defaults to (0, 0).
        /// </summary>
        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }
        public static readonly DependencyProperty PositionProperty =
               DependencyProperty.Register("Position", typeof(Point), typeof(ColorMap), new UIPropertyMetadata(new Point(0, 0), PositionChanged));
        /// <summary>
        /// Casts the sender back to the control and passes on the new point.
        /// </summary>
        private static void PositionChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ColorMap map = sender as ColorMap;
            map.NotifyDependenciesOfPositionChange((Point)args.NewValue);
        }
        private void NotifyDependenciesOfPositionChange(Point newValue)
        {
        }
        #endregion

        #region AdditionalDependencyProperties

        /// <summary>
        /// Binds two-way by default and starts as white; a change can rebuild both images when
        /// filtering is on.
        /// </summary>
        public MediaInternal.Color Color
        {
            get { return (MediaInternal.Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(MediaInternal.Color), typeof(ColorMap), new FrameworkPropertyMetadata(MediaInternal.Colors.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ColorChanged));
        private static void ColorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ColorMap map = sender as ColorMap;
            map.NotifyDependenciesOfColorChange((MediaInternal.Color)args.NewValue);
        }
        /// <summary>
        /// Only rebuilds when UseFilter is true and a component is set. The main image is the
        /// component filtered by the new color, and the slider image is regenerated along with it.
        /// </summary>
        private void NotifyDependenciesOfColorChange(MediaInternal.Color newValue)
        {
            if (UseFilter && NormalComponent != null)
            {
                MainImageSource = NormalComponent.Filter(newValue);
                SliderImageSource = NormalComponent.GenerateBackgroundImageSource();
            }
        }

        /// <summary>
        /// The Component of this color attribute
        /// </summary>
        public ColorSpaceComponent NormalComponent
        {
            get { return (ColorSpaceComponent)GetValue(NormalComponentProperty); }
            set { SetValue(NormalComponentProperty, value); }
        }

        public static readonly DependencyProperty NormalComponentProperty =
            DependencyProperty.Register("NormalComponent", typeof(ColorSpaceComponent), typeof(ColorMap), new UIPropertyMetadata(null, OnComponentChanged));
        private static void OnComponentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ColorMap map = sender as ColorMap;
            map.NotifyDependenciesOfComponentChange((ColorSpaceComponent)args.OldValue, (ColorSpaceComponent)args.NewValue);
        }
        /// <summary>
        /// The old component is unsubscribed first, so its image changes no longer touch this
        /// control. The new one gets both images from the current Color without checking UseFilter.
        /// Then GenerateDataCore is called, and finally this control subscribes to its
        /// ImageSourceChanged.
        /// </summary>
        private void NotifyDependenciesOfComponentChange(ColorSpaceComponent oldValue, ColorSpaceComponent newValue)
        {
            ColorMap map = this;
            if (oldValue != null)
                oldValue.ImageSourceChanged -= OnImageSourceChanged;
            if (newValue != null)
            {
                if (map.Color != null)
                {
                    MainImageSource = newValue.Filter(map.Color);
                    SliderImageSource = newValue.GenerateBackgroundImageSource();
                }
                newValue.GenerateDataCore();
                newValue.ImageSourceChanged += OnImageSourceChanged;
            }
        }
        /// <summary>
        /// Only the slider image is rebuilt here; the main image stays as it is until Color or
        /// NormalComponent changes.
        /// </summary>
        private void OnImageSourceChanged(object sender, EventArgs args)
        {
            if (NormalComponent != null)
                SliderImageSource = NormalComponent.GenerateBackgroundImageSource();
        }

        /// <summary>
        /// Holds the filtered image; it is written by the color and component change paths and has
        /// no change callback of its own.
        /// </summary>
        public MediaImaging.BitmapSource MainImageSource
        {
            get { return (MediaImaging.BitmapSource)GetValue(MainImageSourceProperty); }
            set { SetValue(MainImageSourceProperty, value); }
        }
        public static readonly DependencyProperty MainImageSourceProperty =
            DependencyProperty.Register("MainImageSource", typeof(MediaImaging.BitmapSource), typeof(ColorMap), new UIPropertyMetadata(null));

        /// <summary>
        /// Holds the component's background image; it is rebuilt on color changes, component
        /// changes and the component's ImageSourceChanged event.
        /// </summary>
        public MediaImaging.BitmapSource SliderImageSource
        {
            get { return (MediaImaging.BitmapSource)GetValue(SliderImageSourceProperty); }
            set { SetValue(SliderImageSourceProperty, value); }
        }
        public static readonly DependencyProperty SliderImageSourceProperty =
            DependencyProperty.Register("SliderImageSource", typeof(MediaImaging.BitmapSource), typeof(ColorMap), new UIPropertyMetadata(null));

        /// <summary>
        /// Stored only; this class registers no change callback for it.
        /// </summary>
        public ColorPickerCore.ColorPickerBase ColorSpace
        {
            get { return (ColorPickerCore.ColorPickerBase)GetValue(ColorSpaceProperty); }
            set { SetValue(ColorSpaceProperty, value); }
        }
        public static readonly DependencyProperty ColorSpaceProperty =
            DependencyProperty.Register("ColorSpace", typeof(ColorPickerCore.ColorPickerBase), typeof(ColorMap), new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to false, so Color changes leave the images untouched until it is enabled;
        /// changing it triggers no rebuild by itself.
        /// </summary>
        public bool UseFilter
        {
            get { return (bool)GetValue(UseFilterProperty); }
            set { SetValue(UseFilterProperty, value); }
        }

        public static readonly DependencyProperty UseFilterProperty =
            DependencyProperty.Register("UseFilter", typeof(bool), typeof(ColorMap), new UIPropertyMetadata(false));
        #endregion
    }
}

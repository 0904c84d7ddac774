/*
 * A WPF custom control that exposes quota figures (total, used and proposed), a title, two status
 * flags, a threshold and four brushes as dependency properties, so they can be data-bound, styled
 * and animated. The static constructor registers all eleven properties with their defaults. It
 * routes the three numeric quota values through one shared change callback, and gives the
 * threshold its own change and coerce callbacks. Overriding DefaultStyleKey makes WPF take the
 * control's look from a style keyed by QuotaBar, and the TemplatePart attributes name the three
 * Border elements that template is expected to contain.
 */
namespace QuotaControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// TemplatePart attributes are metadata for designers and tools: WPF does not enforce them, and
    /// a template's x:Name values must match these names exactly for GetTemplateChild lookups to
    /// find them.
    /// </summary>
    [TemplatePart(Name = "border", Type = typeof(System.Windows.Controls.Border))]
    [TemplatePart(Name = "usedQuotaOutterBorder", Type = typeof(System.Windows.Controls.Border))]
    [TemplatePart(Name = "proposedQuotaRect", Type = typeof(System.Windows.Controls.Border))]
    public class QuotaBar : System.Windows.Controls.Control
    {
        #region fields
        Border proposedQuotaBorder;
        Border usedQuotaBorder;
        Border outerBorder;
        #endregion fields

        #region dependency properties
        /// <summary>
        /// The identifiers are static readonly and assigned only in the static constructor, so
        /// every QuotaBar instance shares one registration per property.
        /// </summary>
        public static readonly DependencyProperty UsedQuotaValueProperty;
        public static readonly DependencyProperty QuotaValueProperty;
        public static readonly DependencyProperty ProposedQuotaUsageValueProperty;
        public static readonly DependencyProperty TitleProperty;
        public static readonly DependencyProperty IsQuotaExceededProperty;
        public static readonly DependencyProperty IsQuotaEndingProperty;
        public static readonly DependencyProperty QuotaEndingStartPointProperty;
        public static readonly DependencyProperty ProposedQuotaUsageColorProperty;
        public static readonly DependencyProperty UsedQuotaColorProperty;
        public static readonly DependencyProperty AvailableQuotaColorProperty;
        public static readonly DependencyProperty ExceededQuotaColorProperty;

        #endregion dependency properties

        #region constructors

        static QuotaBar()
        {
            // A metadata default is a single object shared by every QuotaBar that has no local or
            // styled value, so all such bars use this same brush instance.
            UsedQuotaColorProperty = DependencyProperty.Register("UsedQuotaColor", typeof(System.Windows.Media.Brush),
                typeof(QuotaBar), new UIPropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 0, 67, 161))));

            // The default is written as 0.0 because Register checks the default against the
            // property type, and an int 0 would fail that check for a double property; the null
            // third argument means no coercion.
            ProposedQuotaUsageValueProperty = DependencyProperty.Register("ProposedQuotaUsageValue", typeof(double),
                typeof(QuotaBar), new UIPropertyMetadata(0.0, OnPropertyChanged, null));

            AvailableQuotaColorProperty = DependencyProperty.Register("AvailableQuotaColor", typeof(System.Windows.Media.Brush),
                typeof(QuotaBar), new UIPropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 222, 233, 255))));

            // Alpha 70 of 255 gives about 27% opacity, so whatever lies beneath an element painted
            // with this brush still shows through.
            ExceededQuotaColorProperty = DependencyProperty.Register("ExceededQuotaColor", typeof(System.Windows.Media.Brush),
              typeof(QuotaBar), new UIPropertyMetadata(new SolidColorBrush(Color.FromArgb(70, 200, 100, 0))));

            UsedQuotaValueProperty = DependencyProperty.Register("UsedQuotaValue", typeof(double),
                typeof(QuotaBar), new UIPropertyMetadata(0.0, OnPropertyChanged, null));

            // Title defaults to string.Empty, so its getter yields a non-null string until someone
            // explicitly sets null.
            TitleProperty = DependencyProperty.Register("Title", typeof(string),
                typeof(QuotaBar), new UIPropertyMetadata(string.Empty));

            // FromRgb always sets alpha to 255, so this default brush is fully opaque.
            ProposedQuotaUsageColorProperty = DependencyProperty.Register("ProposedQuotaUsageColor", typeof(System.Windows.Media.Brush),
              typeof(QuotaBar), new UIPropertyMetadata(new SolidColorBrush(Color.FromRgb(164, 196, 255))));

            // IsQuotaExceeded and IsQuotaEnding register no callbacks; they are plain flags, false
            // by default, that a template can read through triggers.
            IsQuotaExceededProperty = DependencyProperty.Register("IsQuotaExceeded", typeof(bool),
                typeof(QuotaBar), new UIPropertyMetadata(false));

            // When this value is set, WPF first runs CoerceQuotaEndingStartPoint and then calls
            // PQuotaEndingStartPointChanged only if the coerced result differs from the current
            // effective value; the default is 0.8.
            QuotaEndingStartPointProperty = DependencyProperty.Register("QuotaEndingStartPoint", typeof(double),
                typeof(QuotaBar), new UIPropertyMetadata(0.8, new PropertyChangedCallback(PQuotaEndingStartPointChanged),
                    new CoerceValueCallback(CoerceQuotaEndingStartPoint)));

            IsQuotaEndingProperty = DependencyProperty.Register("IsQuotaEnding", typeof(bool),
              typeof(QuotaBar), new UIPropertyMetadata(false));

            QuotaValueProperty = DependencyProperty.Register("QuotaValue", typeof(double),
                typeof(QuotaBar), new UIPropertyMetadata(0.0, OnPropertyChanged, null));
            // Without this override the control would use Control's default style and render no
            // template of its own; with it, WPF looks for a style keyed by typeof(QuotaBar),
            // usually in Themes/Generic.xaml.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QuotaBar), new FrameworkPropertyMetadata(typeof(QuotaBar)));
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// WPF calls this each time a template is applied, which is when the named parts declared
        /// above become reachable through GetTemplateChild.
        /// </summary>
        public override void OnApplyTemplate()
        {

        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
        }

        #endregion methods

        #region properties
        public double QuotaValue
        {
            // GetValue returns the effective value (local, styled or default), and registration
            // fixed its type as double, so this unboxing cast matches.
            get { return (double)GetValue(QuotaValueProperty); }
            set { SetValue(QuotaValueProperty, value); }
        }

        public double UsedQuotaValue
        {
            get { return (double)GetValue(UsedQuotaValueProperty); }
            set { SetValue(UsedQuotaValueProperty, value); }
        }

        public double ProposedQuotaUsageValue
        {
            get { return (double)GetValue(ProposedQuotaUsageValueProperty); }
            set { SetValue(ProposedQuotaUsageValueProperty, value); }
        }

        /// <summary>
        /// Static and shared by QuotaValue, UsedQuotaValue and ProposedQuotaUsageValue; d is the
        /// affected QuotaBar, and e.Property identifies which of the three changed.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public bool IsQuotaExceeded
        {
            get { return (bool)GetValue(IsQuotaExceededProperty); }
            set { SetValue(IsQuotaExceededProperty, value); }
        }

        public bool IsQuotaEnding
        {
            get { return (bool)GetValue(IsQuotaEndingProperty); }
            set { SetValue(IsQuotaEndingProperty, value); }
        }

        public double QuotaEndingStartPoint
        {
            get { return (double)GetValue(QuotaEndingStartPointProperty); }
            set { SetValue(QuotaEndingStartPointProperty, value); }
        }

        private static void PQuotaEndingStartPointChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Coerce-Methode
        /// </summary>
        /// <param name="d"></param>
        /// <param name="baseValue"></param>
        /// <returns></returns>
        public static object CoerceQuotaEndingStartPoint(DependencyObject d, object baseValue)
        {
            // Returning baseValue unchanged accepts any double, so values such as 1.5 or -0.2 are
            // stored exactly as given.
            return baseValue;
        }

        /// <summary>
        /// The four brush properties have no change callbacks, so a template must bind to them for
        /// a new brush to reach the visuals.
        /// </summary>
        public Brush UsedQuotaColor
        {
            get { return (Brush)GetValue(UsedQuotaColorProperty); }
            set { SetValue(UsedQuotaColorProperty, value); }
        }

        public Brush ProposedQuotaUsageColor
        {
            get { return (Brush)GetValue(ProposedQuotaUsageColorProperty); }
            set { SetValue(ProposedQuotaUsageColorProperty, value); }
        }

        public Brush AvailableQuotaColor
        {
            get { return (Brush)GetValue(AvailableQuotaColorProperty); }
            set { SetValue(AvailableQuotaColorProperty, value); }
        }

        public Brush ExceededQuotaColor
        {
            get { return (Brush)GetValue(ExceededQuotaColorProperty); }
            set { SetValue(ExceededQuotaColorProperty, value); }
        }
        #endregion properties

        void UpdateQuotaDisplay()
        {
        }
    }
}

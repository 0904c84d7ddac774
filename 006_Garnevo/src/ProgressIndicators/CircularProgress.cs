/*
 * A templated WPF control exposes a double Progress dependency property that defaults to 0 and has
 * a change callback. When a template is applied, it fetches a Grid and an ArcSegment from the
 * template by name, stores them in fields and then calls UpdateArc with 0.
 */
namespace ProgressIndicators {
    internal class CircularProgress : System.Windows.Controls.Control {
        static CircularProgress() {
            ProgressProperty = System.Windows.DependencyProperty.Register("Progress", typeof(double), typeof(CircularProgress), new System.Windows.FrameworkPropertyMetadata(((double)(0)), new System.Windows.PropertyChangedCallback(OnProgressChanged)));
            // Overriding DefaultStyleKey makes WPF look up the default style and template under
            // this type's key instead of inheriting Control's.
            System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CircularProgress), new System.Windows.FrameworkPropertyMetadata(typeof(CircularProgress)));
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // GetTemplateChild returns null when no part has that name, and the explicit cast
            // throws InvalidCastException if the part exists with another type.
            this.templateRoot = (System.Windows.Controls.Grid)this.GetTemplateChild("templateRoot");
            this.arcSegment = (System.Windows.Media.ArcSegment)this.GetTemplateChild("arcSegment");
            // Runs only after both parts are stored, so UpdateArc sees the fields from the newly
            // applied template.
            this.UpdateArc(((double)(0)));
        }
        private static void OnProgressChanged(System.Windows.DependencyObject sender, System.Windows.DependencyPropertyChangedEventArgs e) {
        }
        private void UpdateArc(double progress) {
        }
        private System.Windows.Media.PathGeometry CreateGeometry(int width, int height, int thickness) {
            return null;
        }
        private System.Windows.Point GetArcPoint(int radius, double angle) {
            return default(System.Windows.Point);
        }
        public double Progress {
            get {
                return 0;
            }
            set {
            }
        }
        public static readonly System.Windows.DependencyProperty ProgressProperty;
        /// <summary>
        /// Set in OnApplyTemplate, and null until a template is applied or when the template has no
        /// part with that name.
        /// </summary>
        private System.Windows.Controls.Grid templateRoot;
        private System.Windows.Media.ArcSegment arcSegment;
    }
}

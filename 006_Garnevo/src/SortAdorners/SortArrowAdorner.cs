/*
 * Draws an ascending or descending glyph over the adorned element, chosen by Direction, which only
 * the constructor sets. The two geometries are looked up once from application resources when the
 * class is first used, and all instances share them. Each render strokes the chosen geometry with
 * a one-unit black pen and no fill.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace SortAdorners
{
    /// <summary>
    /// Graphic shown in the column header for representing sorting ascending or descending.
    /// </summary>
    public class SortArrowAdorner : Adorner
    {
        /// <summary>
        /// AffectsRender makes a change of value trigger OnRender again.
        /// </summary>
        public static readonly DependencyProperty DirectionProperty =
            DependencyProperty.Register("Direction", typeof(ListSortDirection), typeof(SortArrowAdorner),
                new FrameworkPropertyMetadata(ListSortDirection.Ascending, FrameworkPropertyMetadataOptions.AffectsRender));

        private static System.Windows.Media.Geometry _asecendingGeometry;
        private static System.Windows.Media.Geometry _descendingGeometry;

        /// <summary>
        /// Gets the <see cref="System.ComponentModel.ListSortDirection"/> of the adorner,
        /// used for visual representation.
        /// </summary>
        public ListSortDirection Direction
        {
            get { return (ListSortDirection)this.GetValue(DirectionProperty); }
            private set { this.SetValue(DirectionProperty, value); }
        }

        /// <summary>
        /// Initializes the <see cref="SortArrowAdorner"/> class.
        /// </summary>
        static SortArrowAdorner()
        {
            // This runs in the static constructor, so Application.Current must exist and both
            // resource keys must resolve before the first adorner is created; FindResource throws
            // if a key is missing.
            _asecendingGeometry = (System.Windows.Media.Geometry)Application.Current.FindResource("GlyphsMoveAscending");
            _descendingGeometry = (System.Windows.Media.Geometry)Application.Current.FindResource("GlyphsMoveDescending");
        }

        public SortArrowAdorner(UIElement adornedElement, ListSortDirection direction)
            : base(adornedElement)
        {
            this.Direction = direction;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawGeometry(null, new Pen(Brushes.Black, 1.0), this.Direction == ListSortDirection.Ascending ? _asecendingGeometry : _descendingGeometry);
        }
    }
}

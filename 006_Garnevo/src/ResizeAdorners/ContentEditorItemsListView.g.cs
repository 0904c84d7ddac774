namespace ResizeAdorners
{
    using Garnevo.Publisher2.UI.ContentEditor;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Shapes;

    internal partial class ResizeAdorner : System.Windows.Controls.Panel {
        
        private readonly System.Windows.Controls.Primitives.Thumb _primaryHandleThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _secondaryHandleThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _firstResizeThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _secondResizeThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _thirdResizeThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _fourthResizeThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _fifthResizeThumb;
        
        private readonly System.Windows.Controls.Primitives.Thumb _sixthResizeThumb;
        
        private readonly Garnevo.Publisher2.UI.ContentEditor.ContentEditor _contentEditor;
        
        private System.Windows.Size _originalSize;
        
        private System.Windows.Point _dragStartPoint;
        
        private double _dragOffset;
        
        private static readonly System.Windows.Controls.ControlTemplate HorizontalLineTemplate;
        
        private static readonly System.Windows.Controls.ControlTemplate VerticalLineTemplate;

        private static readonly System.Windows.Controls.ControlTemplate CornerTemplate;

        private System.Windows.Controls.Canvas _adornerCanvas;
        
        private System.Windows.UIElement _adornedElement;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Windows.Controls.Canvas GetAdornerCanvas() {
            return this._adornerCanvas;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetAdornerCanvas(System.Windows.Controls.Canvas canvas) {
            this._adornerCanvas = canvas;
        }

        public System.Windows.UIElement AdornedElement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._adornedElement;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._adornedElement = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResizeAdorner(Garnevo.Publisher2.UI.ContentEditor.ContentEditor contentEditor, System.Windows.UIElement adornedElement, System.Windows.Controls.Canvas adornerCanvas) {
            this._contentEditor = contentEditor;
            this._adornerCanvas = adornerCanvas;
            this._adornedElement = adornedElement;
            this.IsHitTestVisible = true;
            this._primaryHandleThumb = this.CreateHandleThumb(true);
            this._secondaryHandleThumb = this.CreateHandleThumb(false);
            this._firstResizeThumb = this.CreateResizeThumb();
            this._secondResizeThumb = this.CreateResizeThumb();
            this._thirdResizeThumb = this.CreateResizeThumb();
            this._fourthResizeThumb = this.CreateResizeThumb();
            this._fifthResizeThumb = this.CreateResizeThumb();
            this._sixthResizeThumb = this.CreateResizeThumb();
            _contentEditor.ActionInProgress += (sender, e) => {
                this._contentEditor.ShowAnchors(false);
                this._contentEditor.ShowAlignments = false;
            };
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ResizeAdorner() {
            System.Windows.FrameworkElementFactory horizontalLine = new System.Windows.FrameworkElementFactory(typeof(Line));
            horizontalLine.SetValue(Shape.StretchProperty, Stretch.Fill);
            horizontalLine.SetValue(Line.X2Property, 1d);
            horizontalLine.SetValue(Line.Y2Property, 0d);
            horizontalLine.SetValue(Shape.StrokeProperty, BindToTemplatedParent(Control.ForegroundProperty));
            horizontalLine.SetValue(Shape.StrokeThicknessProperty, 2d);
            horizontalLine.SetValue(FrameworkElement.CursorProperty, BindToTemplatedParent(FrameworkElement.CursorProperty));

            System.Windows.FrameworkElementFactory horizontalBorder = new System.Windows.FrameworkElementFactory(typeof(Border));
            horizontalBorder.SetValue(FrameworkElement.CursorProperty, BindToTemplatedParent(FrameworkElement.CursorProperty));
            horizontalBorder.SetValue(FrameworkElement.HeightProperty, 6d);
            horizontalBorder.SetValue(Border.BackgroundProperty, new SolidColorBrush(GetHighlightColor()));
            horizontalBorder.AppendChild(horizontalLine);

            System.Windows.Controls.ControlTemplate horizontalTemplate = new System.Windows.Controls.ControlTemplate();
            horizontalTemplate.VisualTree = horizontalBorder;
            HorizontalLineTemplate = horizontalTemplate;

            System.Windows.FrameworkElementFactory verticalLine = new System.Windows.FrameworkElementFactory(typeof(Line));
            verticalLine.SetValue(Shape.StretchProperty, Stretch.Fill);
            verticalLine.SetValue(Line.X2Property, 0d);
            verticalLine.SetValue(Line.Y2Property, 1d);
            verticalLine.SetValue(Shape.StrokeProperty, BindToTemplatedParent(Control.ForegroundProperty));
            verticalLine.SetValue(Shape.StrokeThicknessProperty, 2d);
            verticalLine.SetValue(FrameworkElement.CursorProperty, BindToTemplatedParent(FrameworkElement.CursorProperty));

            System.Windows.FrameworkElementFactory verticalBorder = new System.Windows.FrameworkElementFactory(typeof(Border));
            verticalBorder.SetValue(FrameworkElement.CursorProperty, BindToTemplatedParent(FrameworkElement.CursorProperty));
            verticalBorder.SetValue(FrameworkElement.WidthProperty, 6d);
            verticalBorder.SetValue(Border.BackgroundProperty, new SolidColorBrush(GetHighlightColor()));
            verticalBorder.AppendChild(verticalLine);

            System.Windows.Controls.ControlTemplate verticalTemplate = new System.Windows.Controls.ControlTemplate();
            verticalTemplate.VisualTree = verticalBorder;
            VerticalLineTemplate = verticalTemplate;

            System.Windows.FrameworkElementFactory cornerSquare = new System.Windows.FrameworkElementFactory(typeof(Border));
            cornerSquare.SetValue(FrameworkElement.HeightProperty, 6d);
            cornerSquare.SetValue(FrameworkElement.WidthProperty, 6d);
            cornerSquare.SetValue(Border.BorderThicknessProperty, new Thickness(1d));
            cornerSquare.SetValue(Border.BorderBrushProperty, BindToTemplatedParent(Control.ForegroundProperty));
            cornerSquare.SetValue(Border.BackgroundProperty, BindToTemplatedParent(Control.ForegroundProperty));

            System.Windows.FrameworkElementFactory cornerBorder = new System.Windows.FrameworkElementFactory(typeof(Border));
            cornerBorder.SetValue(FrameworkElement.CursorProperty, BindToTemplatedParent(FrameworkElement.CursorProperty));
            cornerBorder.SetValue(FrameworkElement.HeightProperty, 11d);
            cornerBorder.SetValue(FrameworkElement.WidthProperty, 11d);
            cornerBorder.SetValue(Border.BackgroundProperty, new SolidColorBrush(GetHighlightColor()));
            cornerBorder.AppendChild(cornerSquare);

            System.Windows.Controls.ControlTemplate cornerTemplate = new System.Windows.Controls.ControlTemplate();
            cornerTemplate.VisualTree = cornerBorder;
            CornerTemplate = cornerTemplate;
        }

        private static System.Windows.Data.Binding BindToTemplatedParent(System.Windows.DependencyProperty property) {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent);
            binding.Path = new PropertyPath(property.Name);
            return binding;
        }
    }
}

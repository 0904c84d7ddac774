/*
 * Shows a draggable aperture, the template's thumb, over a preview area and reports the thumb's
 * top-left position to the linked ZoomControl through ZoomPositionChanged. Dragging the thumb
 * moves it by the drag delta, and a left press elsewhere on the control jumps it so it is centred
 * under the press; both keep it inside the control's actual size. OnApplyTemplate must run first,
 * since it looks up the template parts and wires the thumb's drag events. Drag start and drag end
 * swap cursors and start the two storyboards.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace Garnevo.Publisher2.UI.CustomControls.ZoomControl
{
    using Visibility = System.Windows.Visibility;
    /// <summary>
    /// ZoomPreviewControl
    /// </summary>
    public class ZoomPreviewControl:Control
    {
        #region STATIC

        /// <summary>
        /// Set once in the static constructor from embedded cursor files; a field stays null if its
        /// resource lookup returns null.
        /// </summary>
        private static readonly Cursor MiniatureCursorDown;
        private static readonly Cursor MiniatureCursorUp;

        /// <summary>
        /// Zoom Control Definition
        /// </summary>
        public static readonly DependencyProperty ZoomControlProperty = DependencyProperty.Register(
            "ZoomControl", typeof (ZoomControl), typeof (ZoomPreviewControl), new PropertyMetadata(default(ZoomControl)));

        #endregion STATIC

        #region MEMBERS

        /// <summary>
        /// Filled in OnApplyTemplate; a missing part name yields null, and the drag handlers check
        /// the storyboards before starting them.
        /// </summary>
        private Thumb _thumb;
        private Storyboard _dragCircleSb;
        private Storyboard _dragRectSb;
        #endregion MEMBERS

        #region CONSTRUCTORS

        static ZoomPreviewControl()
        {
            // Makes the control use the default style keyed by its own type, which supplies the
            // parts looked up in OnApplyTemplate.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ZoomPreviewControl), new FrameworkPropertyMetadata(typeof (ZoomPreviewControl)));
            var stream = Application.GetResourceStream(new Uri("/zoomer;component/Resources/Cursors/MiniatureCursor.cur", UriKind.Relative));
            if (stream != null)
                using (var cursorStream = stream.Stream)
                    MiniatureCursorUp = new Cursor(cursorStream);
            // Same lookup as above for the pressed-state cursor, reusing the stream variable.
            stream = Application.GetResourceStream(new Uri("/zoomer;component/Resources/Cursors/MiniatureCursorDown.cur", UriKind.Relative));
            if (stream != null)
                using (var cursorStream = stream.Stream)
                    MiniatureCursorDown = new Cursor(cursorStream);
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// ZoomControl
        /// </summary>
        public ZoomControl ZoomControl
        {
            get { return (ZoomControl) GetValue(ZoomControlProperty); }
            set { SetValue(ZoomControlProperty, value); }
        }

        #endregion PROPERTIES

        #region EVENT_HANDLERS

        /// <summary>
        /// When the template is applied
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A missing name gives null, but an element found under the name with a different type
            // makes the cast throw.
            _thumb = (Thumb)GetTemplateChild("PART_Thumb");
            var rect = (Rectangle)GetTemplateChild("PART_Rectangle");
            _dragCircleSb = (Storyboard) GetTemplateChild("DragCircleStoryboard");
            _dragRectSb = (Storyboard)GetTemplateChild("DragRectStoryboard");
            if (_thumb != null)
            {
                // Handlers are attached to the thumb found in the newly applied template.
                _thumb.DragDelta += Thumb_OnDragDelta;
                _thumb.DragStarted += Thumb_OnDragStarted;
                _thumb.DragCompleted += Thumb_OnDragCompleted;
            }
            if (rect != null)
                rect.SizeChanged += Rectangle_SizeChanged;
            if (_dragCircleSb != null)
            {
                // Freezing makes the storyboards unmodifiable; afterwards they are only started,
                // in the drag handlers.
                _dragCircleSb.Freeze();
            }
            if (_dragRectSb != null)
            {
                _dragRectSb.Freeze();
            }
        }

        /// <summary>
        /// When the size of the Rectangle is changed
        /// </summary>
        private void Rectangle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var rect = sender as Rectangle;
            if (rect != null && _thumb != null)
            {
                // Uses the Width property rather than ActualWidth: a width of zero or less
                // collapses the thumb so no aperture shows.
                if(rect.Width<=0)
                {
                    // hide thumb
                    _thumb.Visibility = Visibility.Collapsed;
                }
                else
                {
                    //show thumb
                    _thumb.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// On Mouse Down
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if(e.ChangedButton == MouseButton.Left && e.ButtonState == MouseButtonState.Pressed)
            {
                // A press while the thumb holds mouse capture belongs to the thumb's own drag, so
                // the jump below is skipped.
                if (_thumb.IsMouseCaptureWithin)
                {
                    return;
                }
                // move apperture
                var p = e.GetPosition(this);
                // Half the thumb size centres it on the press. Example: ActualWidth 200 and thumb
                // Width 50 give cx 25; a press at X 190 exceeds 175 and gives x 150, a press at 10
                // gives 0, and a press at 100 gives 75.
                var cx = _thumb.Width/2.0;
                var cy = _thumb.Height/2.0;
                double x = 0, y = 0;
                // When the control is no wider than the thumb, x stays 0; the vertical block below
                // follows the same rule.
                if (ActualWidth > _thumb.Width)
                {
                    if (p.X < cx)
                        x = 0;
                    else
                        if (p.X > (ActualWidth - cx))
                            x = ActualWidth - _thumb.Width;
                        else
                            x = p.X - cx;
                }
                if (ActualHeight > _thumb.Height)
                {
                    if (p.Y < cy)
                        y = 0;
                    else
                        if (p.Y > (ActualHeight - cy))
                            y = ActualHeight - _thumb.Height;
                        else
                            y = p.Y - cy;
                }
                // The aperture moves to the press point and the press is marked handled.
                MoveApperture(x, y);
                e.Handled = true;
            }
            
        }

        /// <summary>
        /// When Thumb Drag Delta
        /// </summary>
        private void Thumb_OnDragDelta(object sender, DragDeltaEventArgs e)
        {
            // The new offset is the current canvas offset plus the change reported since the last
            // delta.
            var x = Canvas.GetLeft(_thumb) + e.HorizontalChange;
            var y = Canvas.GetTop(_thumb) + e.VerticalChange;
            //check boundaries
            if (x < 0)
                x = 0;
            // Clamped with the thumb's ActualWidth: left 140 plus change 30 gives 170, and 170 +
            // 50 exceeds 200, so x becomes 150.
            if ((x + _thumb.ActualWidth) > (ActualWidth))
                x = ActualWidth - _thumb.ActualWidth;
            if (y < 0)
                y = 0;
            if ((y + _thumb.ActualHeight) > (ActualHeight))
                y = ActualHeight - _thumb.ActualHeight;
            //apply position
            Canvas.SetLeft(_thumb, x);
            Canvas.SetTop(_thumb, y);
            // Without a ZoomControl the thumb still moves but nothing is notified.
            if (ZoomControl != null)
                ZoomControl.ZoomPositionChanged(x, y);
        }

        /// <summary>
        /// When Drag Started
        /// </summary>
        private void Thumb_OnDragStarted(object sender, DragStartedEventArgs e)
        {
            // The pressed cursor goes on both the parent, when it is a FrameworkElement, and this
            // control; DragCompleted sets the other cursor on the same two elements.
            var parent = this.Parent as FrameworkElement;
            if (parent != null) parent.Cursor = MiniatureCursorDown;
            this.Cursor = MiniatureCursorDown;
            if (_dragCircleSb != null)
                _dragCircleSb.Begin();
        }

        /// <summary>
        /// When Drag Completed
        /// </summary>
        private void Thumb_OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            var parent = this.Parent as FrameworkElement;
            if (parent != null) parent.Cursor = MiniatureCursorUp;
            this.Cursor = MiniatureCursorUp;
            if(_dragRectSb!=null)
                _dragRectSb.Begin();
        }

        #endregion EVENT_HANDLERS

        #region METHODS

        /// <summary>
        /// Move the apperture to specified position
        /// </summary>
        private void MoveApperture(double x, double y)
        {
            // Does the same placement and notification as the end of Thumb_OnDragDelta but without
            // clamping, so the caller passes coordinates it has already kept in range.
            Canvas.SetLeft(_thumb, x);
            Canvas.SetTop(_thumb, y);
            if (ZoomControl != null)
                ZoomControl.ZoomPositionChanged(x, y);
        }

        #endregion METHODS
    }
}

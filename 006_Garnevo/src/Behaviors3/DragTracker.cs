/*
 * Holds the state of one drag over a parent FrameworkElement: three flags, each with its own get
 * and set methods, the point where the drag began, the latest drag point, and the parent whose
 * size gives the drag bounds. GetBounds places a rectangle at the offset from the start point to
 * the end point and sizes it to the parent's current ActualWidth and ActualHeight.
 * IntersectsBounds and ClampBounds both build on GetBounds. The drag hooks are virtual with empty
 * bodies, so a subclass supplies the reactions to start, move and end.
 */
using BorderAdorners;
using System;
using System.Windows;
using System.Runtime.CompilerServices;

namespace Behaviors3
{
    /// <summary>
    /// Tracks the dragging of an element
    /// </summary>
    public class DragTracker
    {
        #region Fields
        /// <summary>
        /// The three flags are independent: each is read and written only through its own pair of
        /// methods, and the class keeps no rule tying them together, so a caller must keep them
        /// consistent itself.
        /// </summary>
        private Boolean dragging;
        private Boolean dragStarted;
        private Boolean mouseCaptured;

        /// <summary>
        /// Backs StartPoint and stays at (0,0) until assigned; the same holds for lastPoint and
        /// EndPoint.
        /// </summary>
        private Point downPoint;
        private Point lastPoint;
        private FrameworkElement parent;
        #endregion

        #region Properties
        /// <summary>
        /// Gets if the element is being dragged
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean IsDragging()
        {
            return this.dragging;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsDragging(Boolean value)
        {
            this.dragging = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean HasMoved()
        {
            return this.dragStarted;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHasMoved(Boolean value)
        {
            this.dragStarted = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean IsActive()
        {
            return this.mouseCaptured;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsActive(Boolean value)
        {
            this.mouseCaptured = value;
        }

        /// <summary>
        /// Gets the point where the mouse button was pressed
        /// to start dragging
        /// </summary>
        public Point StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.downPoint;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.downPoint = value;
            }
        }

        /// <summary>
        /// Gets the current drag point
        /// </summary>
        public Point EndPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lastPoint;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.lastPoint = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rect GetBounds()
        {
            // Origin is the drag offset and size is the parent's size. For example, start (10,20)
            // and end (35,50) with a 200×100 parent give Rect(25,30,200,100). The offset may be
            // negative, but the width and height come from ActualWidth and ActualHeight and are
            // never negative. Parent is read without a null check.
            return new Rect(this.EndPoint.X - this.StartPoint.X, this.EndPoint.Y - this.StartPoint.Y, this.Parent.ActualWidth, this.Parent.ActualHeight);
        }

        public FrameworkElement Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.parent;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.parent = value;
            }
        }

        private BorderAdorner Adorner { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Create a new instance of <c>DragTracker</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DragTracker(FrameworkElement parent)
        {
            // Parent is set only here because its setter is private. A null parent is accepted:
            // ContainsElement returns false for it, but GetBounds reads its size without a check.
            this.Parent = parent;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Empty in the base class; a subclass overrides it to react to the point where the drag
        /// starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnDragStarted(Point point)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnDragDelta(Point point)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnDragEnded()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean ContainsElement(FrameworkElement e)
        {
            // Checks the null parent first, so it returns false instead of calling IsAncestorOf on
            // null.
            return this.Parent != null && this.Parent.IsAncestorOf(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean IntersectsBounds(Rect rect)
        {
            // Uses the offset-and-parent-size rectangle from GetBounds. Rect.IntersectsWith
            // returns false when either rectangle is Empty.
            return this.GetBounds().IntersectsWith(rect);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResetTracking()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void show()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual Rect ClampBounds(Rect rect)
        {
            // Builds the result from four separate GetBounds calls, so it equals GetBounds() and
            // reads the points and parent size again each time.
            return new Rect(this.GetBounds().X, this.GetBounds().Y, this.GetBounds().Width, this.GetBounds().Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual Rect CalculateBounds()
        {
            // Returns a zero-sized rectangle at the origin; a subclass overrides it to supply real
            // bounds.
            return new Rect(0, 0, 0, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetMarginSizes()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRectangle()
        {
        }
        #endregion
    }
}

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Garnevo.Publisher2.DragDropLogic
{
    /// <summary>
    /// Base of the drag-and-drop helpers, one shared instance per helper type (GetInstance). It
    /// tracks where a dragged item would land and lets the dragged data decide whether the target
    /// accepts it; the subclass draws the insertion mark and performs the drop.
    /// </summary>
    internal abstract class DragDropHelper<T> where T : DragDropHelper<T>
    {
        /// <summary>
        /// Where a dragged item would land: the element under the mouse and the item container
        /// (such as a TabItem) it belongs to, else the element itself.
        /// </summary>
        protected class DropHarbour
        {
            public DropHarbour(UIElement element, object resource)
            {
                Element = element;
                Resource = resource;
            }

            public UIElement Element { get; private set; }

            public object Resource { get; private set; }
        }

        protected DropHarbour CurrentVisibleHarbour { get; private set; }

        public abstract DragDropHelper<T> GetInstance();

        /// <summary>
        /// A drag starts while the left button is held.
        /// </summary>
        protected virtual bool canStartDrag(MouseEventArgs e)
        {
            return e.LeftButton == MouseButtonState.Pressed;
        }

        protected abstract bool IsDropDataTypeAllowed(object draggedItem);

        protected abstract void CreateInsertionAdorner();

        protected virtual void onDragEnter(DragEventArgs e)
        {
            var element = e.OriginalSource as UIElement;
            CurrentVisibleHarbour = new DropHarbour(element, ItemsControl.ContainerFromElement(null, element) ?? (object)element);
            if (UpdateEffects(e))
                CreateInsertionAdorner();
        }

        protected virtual void onDragOver(DragEventArgs e)
        {
            UpdateEffects(e);
        }

        protected abstract void onDrop(DragEventArgs e);

        /// <summary>
        /// Allows a move when the dragged data is of a type the helper accepts; true then.
        /// </summary>
        private bool UpdateEffects(DragEventArgs e)
        {
            object draggedItem = e.Data.GetFormats().Select(format => e.Data.GetData(format)).FirstOrDefault();
            bool allowed = IsDropDataTypeAllowed(draggedItem);
            e.Effects = allowed ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
            return allowed;
        }
    }
}

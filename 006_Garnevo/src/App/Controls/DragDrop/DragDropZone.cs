/*
 * A control that exposes drag state as two boolean dependency properties, IsDragOver and
 * IsDragValid, plus ValidateDragData, a predicate over the dragged IDataObject that callers can
 * set. Its static constructor registers these properties. It also overrides the AllowDrop metadata
 * for this type, so OnAllowDropChanged is called when AllowDrop changes on a zone.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Controls.DragDrop
{
    public class DragDropZone : Control
    {
        public static readonly DependencyProperty IsDragOverProperty;

        public static readonly DependencyProperty IsDragValidProperty;

        public static readonly DependencyProperty ValidateDragDataProperty;

        /// <summary>
        /// The setter is private, so outside code can only read this through the wrapper; with no
        /// metadata given, it reads false until set.
        /// </summary>
        public bool IsDragOver { get { return (bool)GetValue(IsDragOverProperty); } private set { SetValue(IsDragOverProperty, value); } }

        public bool IsDragValid { get { return (bool)GetValue(IsDragValidProperty); } private set { SetValue(IsDragValidProperty, value); } }

        /// <summary>
        /// Reads null until a predicate is assigned, because the registration gives no default
        /// value.
        /// </summary>
        public Func<IDataObject, bool> ValidateDragData { get { return (Func<IDataObject, bool>)GetValue(ValidateDragDataProperty); } set { SetValue(ValidateDragDataProperty, value); } }

        private static void OnAllowDropChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public DragDropZone()
        {
        }

        private void OnDragEnter()
        {
        }

        private void OnDragLeave()
        {
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
        }

        private void DragDropZone_Drop(object sender, DragEventArgs e)
        {
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
        }

        static DragDropZone()
        {
            DragDropZone.IsDragOverProperty = DependencyProperty.Register("IsDragOver", typeof(bool), typeof(DragDropZone));
            DragDropZone.IsDragValidProperty = DependencyProperty.Register("IsDragValid", typeof(bool), typeof(DragDropZone));
            DragDropZone.ValidateDragDataProperty = DependencyProperty.Register("ValidateDragData", typeof(Func<IDataObject, bool>), typeof(DragDropZone));
            // OverrideMetadata applies only to DragDropZone and types derived from it; other
            // elements keep the base AllowDrop metadata.
            UIElement.AllowDropProperty.OverrideMetadata(typeof(DragDropZone), new FrameworkPropertyMetadata(new PropertyChangedCallback(DragDropZone.OnAllowDropChanged)));
        }
    }
}

/*
 * Supplies the property-browser form of the generic drag-and-drop helper. Its hooks allow every
 * drag to start and accept every dropped item, but it draws no insertion adorner and does nothing
 * on drop.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Garnevo.Publisher2.DragDropLogic
{
	internal class PropertyBrowserDragDropHelper : DragDropHelper<PropertyBrowserDragDropHelper>
	{
		/// <summary>
		/// The single shared instance, which GetInstance hands out.
		/// </summary>
		private static readonly PropertyBrowserDragDropHelper m_Instance = new PropertyBrowserDragDropHelper();

		public override DragDropHelper<PropertyBrowserDragDropHelper> GetInstance()
		{
			return m_Instance;
		}

		protected override bool canStartDrag(MouseEventArgs e)
		{
			return true;
		}

		protected override bool IsDropDataTypeAllowed(object draggedItem)
		{
			return true;
		}

		protected override void CreateInsertionAdorner()
		{
		}

		protected override void onDrop(DragEventArgs e)
		{
		}
	}
}

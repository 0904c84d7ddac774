// Stand-in for Infragistics' XamGrid (the data grid control; not served by any registry): a list
// box that shows a row for each item of its ItemsSource (the item's text, no cells); the selected
// row is the active row, and a click on a row makes it the active row and raises the cell-click
// event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Controls.Grids
{
    public class XamGrid : ListBox
    {
        /// <summary>One row for each item of ItemsSource, in its order.</summary>
        public IList<Row> Rows
        {
            get { return Items.Cast<object>().Select(item => new Row(item)).ToList(); }
        }

        /// <summary>The row of the selected item; setting it selects the row's item.</summary>
        public RowBase ActiveRow
        {
            get { return SelectedItem == null ? null : new Row(SelectedItem); }
            set { SelectedItem = value == null ? null : value.Data; }
        }

        public event EventHandler<CellClickedEventArgs> CellClicked;

        /// <summary>
        /// The list box has selected the row pressed on; a click released on a row is the cell
        /// click.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (ContainerFromElement((DependencyObject)e.OriginalSource) != null && CellClicked != null)
                CellClicked(this, new CellClickedEventArgs());
        }
    }

    public abstract class RowBase
    {
        protected RowBase(object data)
        {
            Data = data;
        }

        /// <summary>The item the row shows.</summary>
        public object Data { get; private set; }
    }

    public class Row : RowBase
    {
        public Row(object data) : base(data)
        {
        }
    }

    public class CellClickedEventArgs : EventArgs
    {
    }
}

// Stand-in for Infragistics' XamGrid (the data grid control; not served by any registry): a plain
// control that keeps a row for each item of its ItemsSource, an active row and the cell-click
// event. It draws no cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Grids
{
    public class XamGrid : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(XamGrid));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>One row for each item of ItemsSource, in its order.</summary>
        public IList<Row> Rows
        {
            get { return (ItemsSource ?? new object[0]).Cast<object>().Select(item => new Row(item)).ToList(); }
        }

        public RowBase ActiveRow { get; set; }

        public event EventHandler<CellClickedEventArgs> CellClicked;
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

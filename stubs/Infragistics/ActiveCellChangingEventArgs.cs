// Stand-in for Infragistics' XamGrid (not served by any registry): the arguments of the grid's
// active-cell-changing event, as XamGridExtensions names them in its handler.
using System.ComponentModel;

namespace Infragistics.Controls.Grids
{
    public class ActiveCellChangingEventArgs : CancelEventArgs
    {
    }
}

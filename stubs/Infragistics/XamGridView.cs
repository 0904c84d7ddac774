// Stand-in for Infragistics' grid view control (not served by any registry): a grid that the
// program's ScrollSync attached properties scroll through the ScrollViewer of its template.
namespace Infragistics.Controls.Grids
{
    public class XamGridView : XamGrid
    {
    }
}

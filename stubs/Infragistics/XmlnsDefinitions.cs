// Stand-in for Infragistics' XAML namespace (not served by any registry): the URI the program's
// views use for the grid controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Grids")]

/*
 * Code-behind for the PDF import properties view, a user control that only loads its XAML.
 */
using System.Windows.Controls;

namespace Garnevo.Publisher2.UI.AppSettings
{
    /// <summary>
    /// Interaction logic for ImportPdfPropertiesView.xaml
    /// </summary>
	public partial class ImportPdfPropertiesView : UserControl
    {
        public ImportPdfPropertiesView()
        {
            InitializeComponent();
        }
    }
}

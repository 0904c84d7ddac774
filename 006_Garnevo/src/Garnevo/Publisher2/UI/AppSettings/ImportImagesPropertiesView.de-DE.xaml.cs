/*
 * Code-behind for a user control whose constructor only loads the content defined in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Garnevo.Publisher2.UI.AppSettings
{
    /// <summary>
    /// Interaction logic for ImportImagesPropertiesView.xaml
    /// </summary>
    public partial class ImportImagesPropertiesView : UserControl
    {
        public ImportImagesPropertiesView()
        {
            InitializeComponent();
        }
    }
}

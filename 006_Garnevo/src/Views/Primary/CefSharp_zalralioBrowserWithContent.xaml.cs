/*
 * A WPF user control whose constructor only loads the layout defined in its XAML.
 */
using Garnevo.Publisher2.Shared.WebKit.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Views.Primary
{
    public partial class ContentPanel : UserControl
    {
        public ContentPanel()
        {
            this.InitializeComponent();
        }

    }
}

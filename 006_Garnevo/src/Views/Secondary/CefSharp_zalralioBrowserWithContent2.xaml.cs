/*
 * A WPF user control whose constructor only loads the layout defined in its XAML.
 */
using Garnevo.Publisher2.Shared.WebKit.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Views.Secondary
{
    public partial class HeaderPanel : UserControl
    {
        public HeaderPanel()
        {
            this.InitializeComponent();
        }

    }
}

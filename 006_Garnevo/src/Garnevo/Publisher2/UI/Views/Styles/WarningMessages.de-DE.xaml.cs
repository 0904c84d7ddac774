/*
 * Code-behind for a view whose constructor only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Garnevo.Publisher2.UI.Views.Styles
{
    /// <summary>
    /// Interaction logic for ComplexStylesView.xaml
    /// </summary>
    internal partial class ComplexStylesView
    {
        public ComplexStylesView()
        {
            this.InitializeComponent();
        }
    }
}

/*
 * WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

public partial class ConnectorUserControl : UserControl
{
    public ConnectorUserControl()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind for a user control whose constructor only loads its markup-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Garnevo.Publisher2.Shared.WebKit.UI;
using AdornedControls;
using SecureControls;

namespace Views2
{
    public partial class ComponentView : UserControl
    {
        #region INITIALIZATION

        public ComponentView()
        {
            InitializeComponent();
        }

        #endregion INITIALIZATION
    }
}

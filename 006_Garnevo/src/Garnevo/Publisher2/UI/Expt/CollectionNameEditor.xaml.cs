/*
 * Dialog for editing a collection name, built on the shared button-dialog base. It loads its XAML
 * layout and reports a null automation ID.
 */
namespace Garnevo.Publisher2.UI.Expt
{
    using Shared;
    using System.Windows;
    using ButtonDialogs;

    /// <summary>
    ///     Interaction logic for CollectionNameEditor.xaml
    /// </summary>
    public partial class CollectionNameEditor : ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public CollectionNameEditor()
        {
            // Loads the XAML layout, which creates the named controls, so it must run before any
            // of them is used.
            this.InitializeComponent();
        }
    }
}

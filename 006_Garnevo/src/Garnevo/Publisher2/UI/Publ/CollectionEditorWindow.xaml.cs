/*
 * Dialog for editing a collection, built on the shared button-dialog base. After loading its XAML
 * layout, the constructor gives keyboard focus to either the name box or the URL box, picked by a
 * NameFormat argument, and selects all of that box's text.
 */
namespace Garnevo.Publisher2.UI.Publ
{
    using Shared;
    using System.Windows;
    using System.Windows.Controls;
    using Utilities;
    using ButtonDialogs;
    using NameFormats;

    /// <summary>
    ///     Interaction logic for CollectionEditorWindow.xaml
    /// </summary>
    public partial class CollectionEditorWindow : ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        /// <summary>
        /// Contructor.
        /// </summary>
        public CollectionEditorWindow(NameFormat action = NameFormat.Name)
        {
            this.InitializeComponent();

            // With no argument, NameFormat.Name applies and collectionName gets focus. A value
            // other than Name or UrlName matches no case, so no box is focused.
            switch (action)
            {
                case NameFormat.Name:
                    collectionName.Focus();
                    collectionName.SelectAll();
                    break;
                case NameFormat.UrlName:
                    collectionUrl.Focus();
                    collectionUrl.SelectAll();
                    break;
            }
        }
    }
}

/*
 * Dialog for editing a publication, built on the shared button-dialog base. After loading its XAML
 * layout, the constructor gives keyboard focus to either the name box or the URL box, picked by a
 * ProjectField argument, and selects all of that box's text.
 */
namespace Garnevo.Publisher2.UI.Publ
{
    using Shared;
    using System.Windows;
    using System.Windows.Controls;
    using Utilities;
    using ButtonDialogs;
    using ProjectInfo;

    /// <summary>
    ///     Interaction logic for EditPublicationsWindow.xaml
    /// </summary>
    public partial class EditPublicationsWindow : ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        /// <summary>
        /// Contructor.
        /// </summary>
        public EditPublicationsWindow(ProjectField action = ProjectField.Name)
        {
            this.InitializeComponent();

            // With no argument, ProjectField.Name applies and publicationName gets focus. Any
            // other ProjectField value except UrlName matches no case, so no box is focused.
            switch (action)
            {
                case ProjectField.Name:
                    publicationName.Focus();
                    publicationName.SelectAll();
                    break;
                case ProjectField.UrlName:
                    publicationUrl.Focus();
                    publicationUrl.SelectAll();
                    break;
            }
        }
    }
}

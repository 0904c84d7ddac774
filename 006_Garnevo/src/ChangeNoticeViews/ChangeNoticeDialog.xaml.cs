/*
 * Dialog code-behind that gives its base class two rich text boxes to host flow documents, and a
 * fixed automation identifier.
 */
using PageFlow;
using System.Windows.Controls;

namespace ChangeNoticeViews
{
    public partial class ChangeNoticeDialog : FlowDocumentHostBase
    {
        public ChangeNoticeDialog()
        {
            InitializeComponent();
        }

        protected override RichTextBox[] FlowDocHost
        {
            get
            {
                // Builds a new array on each read, with the text box before the changes box.
                return new[] { RtbText, RtbChanges };
            }
        }

        public override string AutomationID
        {
            get
            {
                return "ChangeNoticeDialog";
            }
        }
    }
}

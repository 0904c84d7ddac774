/*
 * A page whose FlowDocumentControl base works on the richTextBox declared in its XAML.
 */
using FlowDocuments;
using System.Windows.Controls;
using System.Windows;

namespace FlowDocumentViewers
{
	/// <summary>
	/// Logique d'interaction pour FlowDocumentPage.xaml
	/// </summary>
	public partial class FlowDocumentPage: FlowDocumentControl
    {
        public override string AutomationID { get { return null; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlowDocumentPage()
        {
			InitializeComponent();
		}

        /// <summary>
        /// The base class reaches the rich text box only through this property, so it must return
        /// the XAML control.
        /// </summary>
        protected override RichTextBox FlowDocHost
        {
            get
            {
                return ( richTextBox );
            }
        }
    }
}

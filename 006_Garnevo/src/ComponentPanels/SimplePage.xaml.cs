using System.Windows;
using ButtonDialogs;

namespace ComponentPanels
{
    /// <summary>
	/// Interaction logic for SimplePage.xaml
	/// </summary>
	public partial class SimplePage: ButtonDialogWindow
	{
		/// <summary>
		/// Returns null, the same as the other dialogs shown here.
		/// </summary>
		public override string AutomationID { get { return null; } }

        /// <summary>
        /// Constructor
        /// </summary>
		public SimplePage()
        {
            InitializeComponent();
        }
    }
}

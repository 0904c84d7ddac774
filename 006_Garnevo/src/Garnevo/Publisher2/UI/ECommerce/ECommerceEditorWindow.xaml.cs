using App.Presentation;
using ButtonDialogs;

namespace Garnevo.Publisher2.UI.ECommerce
{
	/// <summary>
	/// The e-commerce editor (its size and place are ECommerceEditorWindowSettings): the shop's
	/// items editor or its shop editor, as its view model is.
	/// </summary>
	internal partial class ECommerceEditorWindow : ButtonDialogWindow
	{
		public ECommerceEditorWindow()
		{
			WindowWithPositionName = "ECommerceEditorWindow";
			InitializeComponent();
		}

		public override string AutomationID
		{
			get { return "ECommerceEditorWindow"; }
		}

		/// <summary>
		/// Shows the editor on the view model, joined to it as the start joins the main window, until
		/// the view model asks to close.
		/// </summary>
		public static void ShowEditor(DialogWindowBase viewModel)
		{
			var window = new ECommerceEditorWindow { DataContext = viewModel, Owner = System.Windows.Application.Current != null ? System.Windows.Application.Current.MainWindow : null };
			viewModel.BindWindow(window);
			viewModel.AddCommandBindings(window.CommandBindings);
			viewModel.RequestClose += (sender, e) => window.Close();
			window.ShowDialog();
			viewModel.Dispose();
		}
	}
}

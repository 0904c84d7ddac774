using System.Windows;
using System.Windows.Controls;
using ButtonDialogs;

namespace FlowDocuments
{
	/// <summary>
	/// A dialog that shows one flow document in a rich text box: once loaded, the box is read-only
	/// and its document enabled, so the links in it can be followed.
	/// </summary>
	public abstract class FlowDocumentControl : ButtonDialogWindow
	{
		protected FlowDocumentControl()
		{
			Loaded += OnHostLoaded;
		}

		protected abstract RichTextBox FlowDocHost { get; }

		private void OnHostLoaded(object sender, RoutedEventArgs e)
		{
			FlowDocHost.IsReadOnly = true;
			FlowDocHost.IsDocumentEnabled = true;
		}
	}
}

using System.Windows;
using System.Windows.Controls;
using ButtonDialogs;

namespace PageFlow
{
	/// <summary>
	/// A dialog that shows flow documents in rich text boxes: once loaded, the boxes are read-only
	/// and their documents enabled, so the links in them can be followed.
	/// </summary>
	public abstract class FlowDocumentHostBase : ButtonDialogWindow
	{
		protected FlowDocumentHostBase()
		{
			Loaded += OnHostLoaded;
		}

		protected abstract RichTextBox[] FlowDocHost { get; }

		private void OnHostLoaded(object sender, RoutedEventArgs e)
		{
			foreach (RichTextBox box in FlowDocHost)
			{
				box.IsReadOnly = true;
				box.IsDocumentEnabled = true;
			}
		}
	}
}

/*
 * Exposes a WPF FlowDocument along with a DocumentChanged event.
 */
using System.Windows.Documents;

namespace App.DocumentViews
{
internal interface IDocumentView
{
	event System.EventHandler DocumentChanged;
	FlowDocument Document { get; }
}
}

using System.Windows.Controls;

namespace Garnevo.Publisher2.View
{
    /// <summary>
    /// The content of a tab that shows a publication; such a tab may be dragged between the tab
    /// panels (ExpandableTabPanelDragDropHelper).
    /// </summary>
    internal class PublicationTabContent : ContentControl
    {
    }

    /// <summary>
    /// The content of a tab that compares publications; it may be dragged as a publication tab.
    /// </summary>
    internal class ComparativeTabContent : ContentControl
    {
    }

    /// <summary>
    /// The content of a fixed tab; only one that shows an error (ErrorContent) may be dragged.
    /// </summary>
    internal class StaticTabContent : ContentControl
    {
        public object ErrorContent { get; set; }
    }
}

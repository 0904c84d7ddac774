using System.Windows;
using System.Windows.Controls;

namespace Garnevo.Publisher2.View
{
    /// <summary>
    /// A drop area that stands for a tab control: a tab dropped on it leaves that tab control
    /// (ExpandableTabPanelDragDropHelper).
    /// </summary>
    internal class TabControlDropElement : FrameworkElement
    {
        public TabControl TabControl { get; set; }
    }
}

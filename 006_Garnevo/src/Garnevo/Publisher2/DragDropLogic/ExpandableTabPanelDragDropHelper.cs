using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Garnevo.Publisher2.View;
using UITools;

namespace Garnevo.Publisher2.DragDropLogic
{
    /// <summary>
    /// Drag-drop helper for the main tab panel. It accepts publication, comparison or error tabs,
    /// and dropping one removes it from the target tab control.
    /// </summary>
    class ExpandableTabPanelDragDropHelper : DragDropHelper<ExpandableTabPanelDragDropHelper>
    {
        /// <summary>
        /// One shared instance, returned by every GetInstance call.
        /// </summary>
        private static readonly ExpandableTabPanelDragDropHelper m_Instance = new ExpandableTabPanelDragDropHelper();

        protected override void CreateInsertionAdorner()
        {
            // NO INSERTION ADORNER FOR THIS OPERATION
        }

        protected override void onDrop(DragEventArgs e)
        {
            // Source
            TabItem tabItemSource = e.Data.GetData(typeof(TabItem)) as TabItem;
            // Drops that carry no TabItem are ignored.
            if (tabItemSource == null) return;

            // Just remove when removed from panel tabs
            TabControlDropElement tabDropElement = e.OriginalSource as TabControlDropElement;
            // Only a TabControlDropElement bound to a tab control removes the tab. A drop on any
            // other source changes nothing.
            if (tabDropElement != null && tabDropElement.TabControl != null)
            {
                // No graphical selection mechanism if no mouse position in TabControl/TabPanel
                tabDropElement.TabControl.SelectedItem = this.CurrentVisibleHarbour.Resource as TabItem;

                // Remove tab in the panel from the selected one
                tabDropElement.TabControl.Items.Remove(tabItemSource);
            }
        }

        public override DragDropHelper<ExpandableTabPanelDragDropHelper> GetInstance()
        {
            return m_Instance;
        }

        protected override bool IsDropDataTypeAllowed(object draggedItem)
        {
            return Even.Try(
                () =>
                {
                    // Only Publications or sub tabs 
                    TabItem tab = draggedItem as TabItem;
                    if (tab == null)
                        return false;
                    // A StaticTabContent qualifies only when it carries ErrorContent. Any other
                    // content is refused.
                    if (tab.Content is PublicationTabContent || tab.Content is ComparativeTabContent || (tab.Content is StaticTabContent && ((StaticTabContent)tab.Content).ErrorContent != null))
                        return true;

                    // Not a tab
                    return false;
                }, 
                false);
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using Garnevo.Publisher2.View;
using UITools;

namespace Garnevo.Publisher2.DragDropLogic
{
    /// <summary>
    /// Accepts the same tabs as ExpandableTabPanelDragDropHelper, but its enter, over and drop
    /// handlers are empty, so an accepted drop changes nothing here.
    /// </summary>
    class ExpandableTabPanelSidePanelDragDropHelper : DragDropHelper<ExpandableTabPanelSidePanelDragDropHelper>
    {
        private static readonly ExpandableTabPanelSidePanelDragDropHelper m_Instance = new ExpandableTabPanelSidePanelDragDropHelper();

        public override DragDropHelper<ExpandableTabPanelSidePanelDragDropHelper> GetInstance()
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
                    // Must match the filter in ExpandableTabPanelDragDropHelper so both panels
                    // accept the same tabs.
                    if (tab.Content is PublicationTabContent || tab.Content is ComparativeTabContent || (tab.Content is StaticTabContent && ((StaticTabContent)tab.Content).ErrorContent!=null))
                        return true;

                    // Not a tab
                    return false;
                }, 
                false);
        }
        protected override void CreateInsertionAdorner()
        {
            // NO INSERTION ADORNER - STYLE "SET" SPECIFIC CODE -
        }

        /// <summary>
        /// The base handler is not called, so none of its drag-enter handling runs.
        /// </summary>
        protected override void onDragEnter(DragEventArgs e)
        {
            // NO DRAG ENTER MANAGEMENT - STYLE "SET" SPECIFIC CODE -
        }

        protected override void onDragOver(DragEventArgs e)
        {
            // NO DRAG OVER MANAGEMENT - STYLE "SET" SPECIFIC CODE -
        }

        /// <summary>
        /// The base handler is not called, so a drop here never removes or moves a tab.
        /// </summary>
        protected override void onDrop(DragEventArgs e)
        {
            // NO DROP MANAGEMENT - STYLE "SET" SPECIFIC CODE -
        }
    }
}

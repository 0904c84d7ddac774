using System.Windows;
using System.Windows.Controls;
namespace Garnevo.Publisher2.UI.CustomControls.TOC
{
class TreeListView : TreeView
{
protected override DependencyObject GetContainerForItemOverride()
{
return new TreeViewItem();
}
protected override bool IsItemItsOwnContainerOverride(object item)
{
// Only items that are already tree view items serve as their own container.
return item is TreeViewItem;
}
public GridViewColumnCollection Columns
{
get
{
return null;
}
}
public TreeListView()
{
}
/// <summary>
/// This field holds the column collection that the rows share.
/// </summary>
private GridViewColumnCollection columns;
}
}

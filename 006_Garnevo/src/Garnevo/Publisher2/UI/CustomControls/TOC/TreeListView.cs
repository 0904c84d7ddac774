using System.Windows;
using System.Windows.Controls;
namespace Garnevo.Publisher2.UI.CustomControls.TOC
{
class TreeListView : TreeView
{
protected override DependencyObject GetContainerForItemOverride()
{
return null;
}
protected override bool IsItemItsOwnContainerOverride(object item)
{
// Returning true for every item means no item gets a generated container.
return true;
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

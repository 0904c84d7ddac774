using System;
using Garnevo.Publisher2.Framework;
using ItemEvents;

namespace SelectionControls
{
  /// <summary>
  /// View model of a list of shop items shown in a grid or an editor window; ItemChanged names the
  /// item that changed, so the grid can move its active row to it.
  /// </summary>
  internal class SelectableItemsViewModel : CommandBindingHostBase
  {
    public event EventHandler<ItemEventArgs> ItemChanged;
  }
}

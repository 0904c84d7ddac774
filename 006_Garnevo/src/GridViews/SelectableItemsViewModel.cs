using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using App.Presentation;
using CurrencyFormatting;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using ItemEvents;
using ItemViewModels2;

namespace SelectionControls
{
  /// <summary>
  /// View model of a list of shop items shown in a grid or an editor window; ItemChanged names the
  /// item that changed, so the grid can move its active row to it. The items are the products
  /// given to it: an item added, changed or removed here is one of those products.
  /// </summary>
  internal class SelectableItemsViewModel : DialogWindowBase
  {
    private readonly IList<Item> products;
    private readonly ICurrencyFormat currencyFormat;

    public SelectableItemsViewModel(IList<Item> products, ICurrencyFormat currencyFormat)
    {
      this.products = products;
      this.currencyFormat = currencyFormat;
      Items = new ObservableCollection<ItemViewModel>(products.Select(CreateItem));
    }

    public event EventHandler<ItemEventArgs> ItemChanged;

    public ObservableCollection<ItemViewModel> Items { get; private set; }

    /// <summary>
    /// Selects the item alone.
    /// </summary>
    public void Select(ItemViewModel item)
    {
      foreach (ItemViewModel each in Items)
        each.IsSelected = each == item;
    }

    public void Remove(ItemViewModel item)
    {
      Items.Remove(item);
      products.Remove(item.Item);
      OnItemChanged(item.Item);
    }

    /// <summary>
    /// Takes an item edited in its card: a new one joins the products with an id of its own.
    /// </summary>
    public void Commit(Item item)
    {
      ItemViewModel shown = Items.FirstOrDefault(each => each.Item == item);
      if (shown == null)
      {
        if (item.Id == null)
          item.Id = Guid.NewGuid().ToString("N");
        products.Add(item);
        Items.Add(CreateItem(item));
      }
      else
        shown.Refresh();
      OnItemChanged(item);
    }

    private ItemViewModel CreateItem(Item item)
    {
      var shown = new ItemViewModel(item, currencyFormat);
      shown.StateChanged += (sender, e) => OnItemChanged(item);
      return shown;
    }

    private void OnItemChanged(Item item)
    {
      ItemChanged?.Invoke(this, new ItemEventArgs(item));
    }
  }
}

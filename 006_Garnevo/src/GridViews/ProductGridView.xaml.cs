/*
 * User control that shows items in an Infragistics grid and hands user actions to the
 * SelectableItemsViewModel held in its DataContext. Ctrl+Delete removes the active row's item, a
 * cell click selects it, and a double-click edits it in a modal product card. When the DataContext
 * changes, the ItemChanged subscription moves from the old model to the new one. Each ItemChanged
 * then makes the row holding that item the active row.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Controls.Grids;
using ItemEvents;
using ItemViewModels2;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using SelectionControls;

namespace GridViews
{
  public partial class ProductGridView : UserControl
  {
    public static readonly DependencyProperty ShowToolbarProperty =
        DependencyProperty.Register("ShowToolbar", typeof(bool),
        typeof(ProductGridView), new PropertyMetadata(true));

    public bool ShowToolbar
    {
      get { return (bool)GetValue(ShowToolbarProperty); }
      set { SetValue(ShowToolbarProperty, value); }
    }

    public ProductGridView()
    {
      InitializeComponent();
      DataContextChanged += ProductGridView_DataContextChanged;
    }

    private SelectableItemsViewModel ViewModel
    {
      get { return DataContext as SelectableItemsViewModel; }
    }

    private void grid_keyUpDelete(object sender, KeyEventArgs e)
    {
      // Modifiers must equal Control exactly, so Ctrl+Shift+Delete does not remove anything; the
      // active row is cleared after the removal.
      if (grid.ActiveRow != null && e.Key == System.Windows.Input.Key.Delete && Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
      {
        ViewModel.Remove((ItemViewModel)grid.ActiveRow.Data);
        grid.ActiveRow = null;
      }
    }

    /// <summary>
    /// Opens the product card on the active row's item, or on a new item when no row is active;
    /// the item the card confirms goes back to the list.
    /// </summary>
    private void grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      ItemViewModel active = grid.ActiveRow == null ? null : grid.ActiveRow.Data as ItemViewModel;
      // A new Item is edited when no row is active or the row's data is not an ItemViewModel.
      var card = new ItemEditing.ItemEditViewModel(active == null ? new Item() : active.Item);
      var window = new ProductCard { DataContext = card, Owner = Window.GetWindow(this) };
      card.BindWindow(window);
      card.AddCommandBindings(window.CommandBindings);
      // ShowDialog blocks until the card raises RequestClose and the window closes.
      card.RequestClose += (s, a) => window.Close();
      window.ShowDialog();
      card.Dispose();
      // The result is read after Dispose, and only OK commits the card's item, so a cancelled card
      // leaves the list unchanged.
      if (card.GetDialogResult() == Dialogs3.ButtonResult.OK)
        ViewModel.Commit(card.Item);
    }

    /// <summary>
    /// A click on a row's cell selects the row's item.
    /// </summary>
    private void grid_CellClicked(object sender, CellClickedEventArgs e)
    {
      // Rows whose data is not an ItemViewModel pass null to Select.
      if (grid.ActiveRow != null)
        ViewModel.Select(grid.ActiveRow.Data as ItemViewModel);
    }

    private void updateProductInRow(Item item)
    {
      // Rows whose data is not an ItemViewModel are skipped; the first row wrapping this item
      // wins.
      var match = grid.Rows.Cast<Row>()
        .Select(row => Tuple.Create<RowBase, ItemViewModel>(row, row.Data as ItemViewModel))
        .FirstOrDefault(x => x.Item2 != null && x.Item2.Item == item);
      // With no match, the active row stays as it was.
      if (match != null)
      {
        grid.ActiveRow = match.Item1;
      }
    }

    private void ProductGridView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      SelectableItemsViewModel oldModel = e.OldValue as SelectableItemsViewModel;
      if (oldModel != null)
      {
        // Unsubscribing keeps a replaced model from still moving this grid's active row.
        oldModel.ItemChanged -= viewModel_ItemChanged;
      }
      SelectableItemsViewModel newModel = e.NewValue as SelectableItemsViewModel;
      if (newModel != null)
      {
        newModel.ItemChanged += viewModel_ItemChanged;
      }
    }

    private void viewModel_ItemChanged(object sender, ItemEventArgs e)
    {
      // Events with null arguments or no item are ignored.
      if (e != null && e.Item != null)
      {
        updateProductInRow(e.Item);
      }
    }
  }
}

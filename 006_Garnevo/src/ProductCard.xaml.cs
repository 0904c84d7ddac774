/*
 * Product dialog window that loads its XAML and reports a fixed automation identifier.
 */
using ButtonDialogs;
using ItemEditing;

public partial class ProductCard : ButtonDialogWindow
{
    public ProductCard()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null when DataContext is unset or is not an ItemEditViewModel.
    /// </summary>
    private ItemEditViewModel ViewModel
    {
        get { return DataContext as ItemEditViewModel; }
    }

    public override string AutomationID
    {
        get { return "ProductCard"; }
    }
}

namespace BookEditor.Pages
{
    /// <summary>
    /// A product placed on a page: its price, shop address, picture, file and shop id.
    /// </summary>
    internal class Product : ID<IInteractiveContent>, IInteractiveContent
    {
        public decimal Prix { get; set; }

        public string Url { get; set; }

        public string Preview { get; set; }

        public string File { get; set; }

        public string Storeid { get; set; }
    }

    /// <summary>
    /// A product as the product dialog lists it (ProduitListDlg.SelectedProducts).
    /// </summary>
    internal class Produit
    {
        public decimal Prix { get; set; }

        public string ProduitReference { get; set; }

        public string Image { get; set; }

        public string File { get; set; }

        public string Storeid { get; set; }
    }
}

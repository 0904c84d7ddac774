namespace BookEditor.Pages
{
    /// <summary>
    /// How a page of the list is laid out.
    /// </summary>
    internal enum PageLayoutType
    {
        Page = 0,
        Spread = 1,
        InsideOutsideSpread = 2
    }

    /// <summary>
    /// The ways the page list can number its pages.
    /// </summary>
    internal enum RenumerotationType
    {
        LocalSequenced = 0,
        GlobalSequenced = 1
    }

    /// <summary>
    /// The products the product dialog lists.
    /// </summary>
    internal enum ProduitType
    {
        ONLINE_PRODUCT = 0
    }

    /// <summary>
    /// Content placed on a page that the reader can act on (a product, a link).
    /// </summary>
    internal interface IInteractiveContent
    {
    }

    /// <summary>
    /// An item that stands for content of the given kind.
    /// </summary>
    internal interface ID<T>
    {
    }

    /// <summary>
    /// The settings a page carries beside its content: its layout's parameters.
    /// </summary>
    internal class PageMetaData
    {
        public object Parameters { get; set; }
    }
}

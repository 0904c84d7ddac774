using App.Expressions;

namespace ContentServices
{
    /// <summary>
    /// Builds the shop links of a publication for the bookcase it is published in
    /// (ProductEditorWindow).
    /// </summary>
    internal class LinkBuilder : NotifyPropertyBase
    {
        private Bookcase bookcase = new Bookcase();

        public Bookcase Bookcase
        {
            get { return bookcase; }
            set
            {
                bookcase = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// The shelf a publication is published in, and its kind.
    /// </summary>
    internal class Bookcase
    {
        public BookcaseType Type { get; set; }
    }

    internal enum BookcaseType
    {
        Default = 0,
        GarnevoDefault = 1
    }
}

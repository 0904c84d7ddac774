using App.Books2;
using App.Covers;
using App.Expressions;

namespace Library.Items
{
    /// <summary>
    /// A publication in a searchable, selectable list: the publication, its cover, its size in
    /// bytes and whether it is selected.
    /// </summary>
    internal class PublicationItemViewModel : NotifyPropertyBase
    {
        private bool isSelected;

        public PublicationItemViewModel(BookDetails book, ICoverDownloader cover, long size)
        {
            Book = book;
            Cover = cover;
            Size = size;
        }

        public BookDetails Book { get; private set; }

        public ICoverDownloader Cover { get; private set; }

        public long Size { get; private set; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                SetProperty(ref isSelected, value);
                if (Book != null)
                    Book.Selected = value;
            }
        }
    }
}

using System.Linq;
using System.Windows.Input;
using App.Media2;
using App.Presentation;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using ItemMedia = Garnevo.Publisher2.Projects.ProjectData.ECommerce.Media;

namespace ItemEditing
{
    /// <summary>
    /// The data context of the ProductCard dialog: the item whose product name and image URL the
    /// dialog edits. OK writes them into the item; any other end leaves it as it was.
    /// </summary>
    internal class ItemEditViewModel : DialogWindowBase
    {
        private readonly Item item;

        public ItemEditViewModel(Item item)
        {
            this.item = item;
            ProductName = item.Name;
            ItemMedia image = item.Media.FirstOrDefault(media => media.Type == MediaKind.Image);
            ImageUrl = image == null ? null : image.Url;
            OkCommand = new RelayCommand(execute => { Apply(); m_dialogResult = Dialogs3.ButtonResult.OK; Close(); });
            CancelCommand = new RelayCommand(execute => { m_dialogResult = Dialogs3.ButtonResult.Cancel; Close(); });
        }

        public Item Item
        {
            get { return item; }
        }

        public string ProductName { get; set; }

        public string ImageUrl { get; set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// The name, and the image as the item's first image (none when the URL is left empty).
        /// </summary>
        private void Apply()
        {
            item.Name = ProductName;
            item.Media.RemoveAll(media => media.Type == MediaKind.Image);
            if (!string.IsNullOrEmpty(ImageUrl))
                item.Media.Insert(0, new ItemMedia { Type = MediaKind.Image, Url = ImageUrl });
        }
    }
}

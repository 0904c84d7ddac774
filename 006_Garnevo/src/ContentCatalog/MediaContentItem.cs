/*
 * Represents an e-commerce Item as a searchable content entry. Most catalog members return fixed
 * values (null, or true for HasImage), and CreateContentItem produces no editor view model.
 * EvaluateItem copies Item into a per-instance workingItem. It locks the instance so only one copy
 * runs at a time for each item, while a shared static semaphore lets at most eight copies run
 * across all items.
 */
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace ContentCatalog
{
    class MediaContentItem : ContentSearch.SearchableContentItem
    {
        bool? cachedHasImage;
        string cachedImageSource;

        /// <summary>
        /// Assigned only by the constructor that takes an Item; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public Item Item { get; private set; }

        public MediaContentItem(Garnevo.Publisher2.Projects.ProjectData.ECommerce.Item item)
        {
            Item = item;
        }
        public CurrencyFormatting.ICurrencyFormat Currency
        {
            get { return null; }
        }
        public bool HasImage
        {
            get { return true; }
        }
        public override Garnevo.Publisher2.ViewModels.ContentEditor.ContentEditorItemVM CreateContentItem()
        {
            return null;
        } 
        /// <summary>
        /// Shared by every instance and created with eight slots in the static constructor.
        /// </summary>
        private static SemaphoreSlim evaluationSlots;
            private static ConcurrentQueue<MediaContentItem> pendingItems;
        static MediaContentItem()
        {
            pendingItems = new ConcurrentQueue<MediaContentItem>();
            evaluationSlots = new SemaphoreSlim(8);
        }
        Garnevo.Publisher2.Projects.ProjectData.ECommerce.Item workingItem;
        private static void EvaluateItem(MediaContentItem item)
        {
            lock (item)
            {
                while(true)
                {
                    // A slot is taken before copying and returned in finally, even if CopyFrom
                    // throws. The loop exits after the first copy, and a thrown exception also
                    // leaves it.
                    evaluationSlots.Wait();

                    try
                    {
                        // A new Item is created on each evaluation, so workingItem is replaced
                        // rather than updated.
                        item.workingItem = new Item();
                        item.workingItem.CopyFrom(item.Item);
                        break;
                    }
                    finally
                    {
                        evaluationSlots.Release();
                    }
                }
            }
        }

        public override string ImageSource
        {
            get { return null; }
        }

        public override string Name
        {
            get { return null; }
        }

        public override IEnumerable<string> SearchSource
        {
            get 
            {
                return null;
            }
        }

        public override IEnumerable<string> SearchTags
        {
            get
            {
                return null;
            }
        }

        // A product that the product editor (ContentServices.ProductEditorWindow) makes or edits.
        public MediaContentItem()
        {
        }

        public string DescriptionKey { get; set; }
        public Validity IdentificationInformation { get; set; }
        public string ShopKey { get; set; }
        public string Country { get; set; }
        public string Language { get; set; }
        public string CurrencyCode { get; set; }
        public decimal Price { get; set; }
    }
}

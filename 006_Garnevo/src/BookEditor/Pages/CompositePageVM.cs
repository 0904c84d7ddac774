using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using PageThumbnails;

namespace BookEditor.Pages
{
    /// <summary>
    /// The thumbnail of a composite: a page made of sub-pages, possibly a product page built on
    /// a base composite.
    /// </summary>
    internal class CompositePageVM : PageThumbnailViewModel
    {
        public CompositePageVM(CompositePage composite) : base(composite)
        {
            UnderlyingIComposite = composite;
        }

        public CompositePage UnderlyingIComposite { get; private set; }

        public string ProduitReference
        {
            get { return UnderlyingIComposite.ProduitReference; }
        }

        /// <summary>
        /// Turns a product page back into its base composite: the product reference is dropped.
        /// </summary>
        public void ProductPageToComposite()
        {
            UnderlyingIComposite.BaseComposite = null;
        }
    }

    internal class CompositePage : BookPage
    {
        public List<BookPage> SubPages { get; } = new List<BookPage>();

        public CompositeSchema UsedSchema { get; set; } = new CompositeSchema();

        public string ProduitReference { get; set; } = string.Empty;

        /// <summary>
        /// The composite a product page was built on, null for a plain composite.
        /// </summary>
        public CompositePage BaseComposite { get; set; }

        public bool isProductWithBaseComposite()
        {
            return BaseComposite != null;
        }

        public CompositePage getBaseComposite()
        {
            return BaseComposite;
        }
    }

    internal class CompositeSchema
    {
        public bool CanSplit { get; set; }

        public bool canSplitIt()
        {
            return CanSplit;
        }
    }
}

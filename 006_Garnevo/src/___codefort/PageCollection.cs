/*
 * Maps each BookPage to its PageContent and keeps nodes, item references and held resources
 * consistent as pages come and go. Add rejects a page already present. It then finds or creates
 * the PageNode keyed by the page number in gLgh and links the content to it with jjb. The entry is
 * stored only after the content passes the gLiz.ecz(false) check. Remove deletes the entry,
 * detaches its gLiz from gLgh and clears item references on other pages that point at the removed
 * page. Clear empties the map and releases three held objects.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace ___codefort
{
    /// <summary>
    /// Collection of <see cref="BookPage"/> objects and their respective <see cref="PageContent"/> objects as values.
    /// </summary>
    internal partial class PageCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Keys compare with BookPage's own equality, while Remove matches item back-references
        /// with ReferenceEquals.
        /// </summary>
        private System.Collections.Generic.Dictionary<BookPage, PageContent> pageMap;
        public PageCollection()
        {
            this.pageMap = new System.Collections.Generic.Dictionary<BookPage, PageContent>();
        }
        ///--------------------------------------------------------------------------
        /// <summary>
        /// Gets the <see cref="PageContent"/> object instance correspondent to the specified page item.
        /// </summary>
        ///--------------------------------------------------------------------------
        public PageContent this[BookPage pageItem]
        {
            get
            {
                // Throws KeyNotFoundException for a page that is not in the collection, and Remove
                // relies on this lookup as well.
                return this.pageMap[pageItem];
            }
        }
        ///--------------------------------------------------------------------------
        /// <summary>
        /// Adds the specified page item and its respective <see cref="PageContent"/> object instance.
        /// </summary>
        ///--------------------------------------------------------------------------
        public void Add(BookPage pageItem, PageContent value)
        {
            // Checked before any node work, so adding a duplicate leaves gLgh and the value
            // untouched.
            if (this.pageMap.ContainsKey(pageItem))
            {
                throw ErrorFactory.tlm(StringDecoder.qfy("|^Q\u001FQPK\u001F^[[\u001FO^XZvKZR\u001F]Z\\^JLZ\u001FKWZ\u001FLKPM^XZ\u001F^SMZ^[F\u001F\\PQK^VQL\u001FVK\u0011"), ErrorFactory.tll);
            }


            // The node id comes only from PageNumber, so two pages with the same number share one
            // PageNode.
            string thumbnailId = ntx(pageItem.PageNumber);
            PageNode pageNode = (PageNode)this.gLgh.ecx(thumbnailId);
            // A node not yet in gLgh is created with the same id and registered, so the next Add
            // for that number finds it.
            if (pageNode == null)
            {
                pageNode = new PageNode(ntx(pageItem.PageNumber));
                this.gLgh.ecq(pageNode);
            }

            // The content is linked to its node before validation, because the check below reads
            // value.gLiz.
            value.jjb(gLgM, pageNode);


            // If this check fails, the message is formatted with the page number and thrown before
            // the map entry is added.
            if (!value.gLiz.ecz(false))
            {
                throw ErrorFactory.tlm(StatusTextFormatter.tlz(
                                                                  StringDecoder.qfy("|^Q\u001FQPK\u001F]JVS[\u001FLKMJ\\KJMZ\u001FYPM\u001F\\PQKZQK\u001FYPS[ZM\u001FPY\u001FO^XZ\u001FHVKW\u001FV[\u001F\u0018D\u000FB\u0018\u0011"), pageItem.PageNumber, StatusTextFormatter.tly), ErrorFactory.tll);
            }
            // Reached only after both checks pass, so every stored page has passed validation.
            this.pageMap.Add(pageItem, value);

        }

        ///--------------------------------------------------------------------------
        /// <summary>
        /// Removes the specified page item and its respective <see cref="PageContent"/> object instance.
        /// </summary>
        ///--------------------------------------------------------------------------
        public void Remove(BookPage pageItem)
        {
            System.Collections.Generic.List<ItemRef> itemVMsForRemoval;

            // Fetched before removal, because the loop below needs the removed page's content and
            // the page must be gone from the keys it walks.
            PageContent pageVM = this.pageMap[pageItem];
            this.pageMap.Remove(pageItem);

            // Only content that has a gLiz gets ede(true) and is detached from gLgh.
            if (pageVM.gLiz != null)
            {
                pageVM.gLiz.ede(true);
                this.gLgh.ecr(pageVM.gLiz);
            }

            // Walks every remaining page and looks for items whose gLOG.gLNj.bKB is the removed
            // page by reference.
            foreach (BookPage page in this.pageMap.Keys)
            {
                PageContent model = this[page];
                itemVMsForRemoval = new System.Collections.Generic.List<ItemRef>();
                foreach (ItemRef itemVM in model.gLNm)
                {
                    if (((itemVM.gLOG.gLNj == null) || !object.ReferenceEquals(itemVM.gLOG.gLNj.bKB, pageItem)))
                    {
                        continue;
                    }
                    // Clearing the back-reference leaves the item in place unless gLOG becomes
                    // empty as a result.
                    itemVM.gLOG.gLNj = null ;
                    // Emptied items are collected and removed together only after the inner loop
                    // has finished enumerating gLNm.
                    if (itemVM.gLOG.IsEmpty)
                    {
                        itemVMsForRemoval.Add(itemVM);
                    }

                    // Each affected page is added to gLgN at most once, and only when that list
                    // exists.
                    if (this.gLgN != null && !gLgN.Contains(page))
                        this.gLgN.Add(page);

                }
                if (itemVMsForRemoval.Count > 0)
                {
                    model.jje(itemVMsForRemoval);

                }
            }
        }
        ///--------------------------------------------------------------------------
        /// <summary>
        /// Removes all the items from the collection.
        /// </summary>
        ///--------------------------------------------------------------------------
        public void Clear()
        {
            // Entries go first. Each of gLgI, gLgL and gLgK is then disposed unless its gLfV flag
            // is set, and is set to null either way.
            this.pageMap.Clear();

            if (this.gLgI != null && !this.gLgI.gLfV)
                this.gLgI.Dispose();
            this.gLgI = null;
            if (this.gLgL != null && !this.gLgL.gLfV)
                this.gLgL.Dispose();
            this.gLgL = null;
            if (this.gLgK != null && !this.gLgK.gLfV)
                this.gLgK.Dispose();
            this.gLgK = null;
        }
        /// <summary>
        /// Enumerates pages in dictionary key order; adding or removing pages during enumeration
        /// makes the enumerator throw InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerator<BookPage> GetEnumerator()
        {
            return this.pageMap.Keys.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

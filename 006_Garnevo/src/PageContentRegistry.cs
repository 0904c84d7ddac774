/*
 * Keeps a concurrent dictionary from book pages to content entries, each attached under a page
 * node in a shared node tree. Add finds or creates the page's node, then attaches and validates
 * the entry before registering it. Remove detaches the page's node and clears links in other pages
 * that pointed at the removed page, recording those pages as changed. Clear empties the map and
 * disposes three caches.
 */
using ___codefort;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent;

internal partial class PageContentRegistry : IEnumerable
{
    public PageContentRegistry()
    {
        pageChangedHandler = OnPageChanged;
        contents = new ConcurrentDictionary<BookPage, PageContentEntry>();
    }

    public PageContentEntry this[BookPage pageItem]
    {
        get { return contents[pageItem]; }
    }

    /// <summary>
    /// Throws when the page is already present, and also when the entry's node fails IsValid(false)
    /// after attaching; the second message includes the page number.
    /// </summary>
    public void Add(BookPage pageItem, PageContentEntry value)
    {
        if (contents.ContainsKey(pageItem))
            throw new InvalidOperationException(StringDecoder.Decode("|^Q\u001FQPK\u001F^[[\u001FO^XZvKZR\u001F]Z\\^JLZ\u001FKWZ\u001FLKPM^XZ\u001F^SMZ^[F\u001F\\PQK^VQL\u001FVK\u0011"));

        string nodeName = BookPage.GetNodeName(pageItem.PageNumber);
        PageNode node = pagesNode.FindChild(nodeName);

        // Pages whose numbers give the same node name share one PageNode; a new node is added
        // under pagesNode only when none exists.
        if (node == null)
        {
            node = new PageNode(BookPage.GetNodeName(pageItem.PageNumber));
            pagesNode.AddChild(node);
        }

        value.Attach(rootNode, node);

        if (!value.Node.IsValid(false))
            throw new InvalidOperationException(string.Format(StringDecoder.Decode("|^Q\u001FQPK\u001F]JVS[\u001FLKMJ\\KJMZ\u001FYPM\u001F\\PQKZQK\u001FYPS[ZM\u001FPY\u001FO^XZ\u001FHVKW\u001FV[\u001F\u0018D\u000FB\u0018\u0011"), pageItem.PageNumber));

        // TryAdd runs only after validation, so an entry that fails the check is not put in the
        // map.
        contents.TryAdd(pageItem, value);
    }

    public void Remove(BookPage pageItem)
    {
        // The indexer throws KeyNotFoundException for a page that was never added, before anything
        // is removed.
        PageContentEntry entry = contents[pageItem];
        PageContentEntry removed;
        contents.TryRemove(pageItem, out removed);

        if (entry.Node != null)
        {
            entry.Node.Detach(true, false);
            pagesNode.RemoveChild(entry.Node);
        }

        // contents.Keys returns a snapshot of the keys; each remaining page's links are checked
        // for destinations pointing at the removed page by reference.
        foreach (BookPage page in contents.Keys)
        {
            PageContentEntry content = this[page];
            List<LinkContentItem> emptyLinks = new List<LinkContentItem>();

            foreach (LinkContentItem link in content.Links)
            {
                if (link.Destination.PageLink == null || !ReferenceEquals(link.Destination.PageLink.Page, pageItem))
                    continue;

                link.Destination.PageLink = null;

                // Links left with no destination are gathered and removed in one RemoveLinks call
                // after the inner loop has finished enumerating content.Links.
                if (link.Destination.IsEmpty)
                    emptyLinks.Add(link);

                // A page is recorded once even if several of its links pointed at the removed
                // page; nothing is recorded when changedPages is null.
                if (changedPages != null && !changedPages.Contains(page))
                    changedPages.Add(page);
            }

            if (emptyLinks.Count > 0)
                content.RemoveLinks(emptyLinks);
        }
    }

    public void Clear()
    {
        contents.Clear();

        // Each cache is disposed only if present and not already disposed, then set to null so a
        // later Clear skips it.
        if (primaryCache != null && !primaryCache.IsDisposed)
            primaryCache.Dispose();
        primaryCache = null;

        if (secondaryCache != null && !secondaryCache.IsDisposed)
            secondaryCache.Dispose();
        secondaryCache = null;

        if (tertiaryCache != null && !tertiaryCache.IsDisposed)
            tertiaryCache.Dispose();
        tertiaryCache = null;
    }

    public IEnumerator<BookPage> GetEnumerator()
    {
        return contents.Keys.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

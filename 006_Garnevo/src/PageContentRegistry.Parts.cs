using ___codefort;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Data.Model.Schemas.Types.PageContent;

/// <summary>
/// The content of the book's pages, kept for the book: attached to the book's store, the pages'
/// content nodes, the pages changed between BeginChanges and EndChanges, and the search index.
/// </summary>
internal partial class PageContentRegistry
{
    private readonly EventHandler pageChangedHandler;
    private readonly ConcurrentDictionary<BookPage, PageContentEntry> contents;
    private SchemaStoreBase rootNode;
    private readonly PageNode pagesNode = new PageNode("Pages");
    private List<BookPage> changedPages;
    private PageContentCache primaryCache, secondaryCache, tertiaryCache;

    public PageSearchIndexer SearchIndexer { get; private set; }

    public void Attach(SchemaStoreBase store, Book book)
    {
        rootNode = store;
        SearchIndexer = new PageSearchIndexer(this);
    }

    public bool Contains(BookPage page)
    {
        return contents.ContainsKey(page);
    }

    /// <summary>
    /// From here to EndChanges the pages whose links change are collected.
    /// </summary>
    public void BeginChanges()
    {
        changedPages = new List<BookPage>();
    }

    public IEnumerable<BookPage> EndChanges()
    {
        IEnumerable<BookPage> changed = changedPages ?? new List<BookPage>();
        changedPages = null;
        return changed;
    }

    public void Update(BookPage page)
    {
        OnPageChanged(page, EventArgs.Empty);
    }

    /// <summary>
    /// The pages that hold links to pages of the book.
    /// </summary>
    public IEnumerable<BookPage> GetLinkedPages()
    {
        return contents.Where(pair => pair.Value.Links.Any(link => link.Destination.PageLink != null)).Select(pair => pair.Key).ToList();
    }

    private void OnPageChanged(object sender, EventArgs e)
    {
        BookPage page = sender as BookPage;
        if (page != null && changedPages != null && !changedPages.Contains(page))
            changedPages.Add(page);
    }
}

/// <summary>
/// What a page holds besides its images: its text (searched), its links and its note.
/// </summary>
internal class PageContentEntry
{
    public PageContentEntry()
    {
        Links = new List<LinkContentItem>();
    }

    public PageNode Node { get; private set; }

    public List<LinkContentItem> Links { get; private set; }

    public string Text { get; set; }

    public string NotePath { get; set; }

    public bool HasContent
    {
        get { return !string.IsNullOrEmpty(Text); }
    }

    public void Attach(SchemaStoreBase root, PageNode node)
    {
        Node = node;
    }

    public void RemoveLinks(IEnumerable<LinkContentItem> links)
    {
        foreach (LinkContentItem link in links.ToList())
            Links.Remove(link);
    }
}

/// <summary>
/// A node of the book's content tree, named after its page.
/// </summary>
internal class PageNode
{
    private readonly List<PageNode> children = new List<PageNode>();

    public PageNode(string name)
    {
        Name = name;
    }

    public string Name { get; private set; }

    public PageNode FindChild(string name)
    {
        return children.FirstOrDefault(child => child.Name == name);
    }

    public void AddChild(PageNode child)
    {
        children.Add(child);
    }

    public void RemoveChild(PageNode child)
    {
        children.Remove(child);
    }

    public bool IsValid(bool recursive)
    {
        return !string.IsNullOrEmpty(Name) && (!recursive || children.All(child => child.IsValid(true)));
    }

    public void Detach(bool recursive, bool keepChildren)
    {
        if (recursive)
            foreach (PageNode child in children)
                child.Detach(true, keepChildren);
        if (!keepChildren)
            children.Clear();
    }
}

/// <summary>
/// A cache of page content that the registry disposes when it is cleared.
/// </summary>
internal class PageContentCache : IDisposable
{
    public bool IsDisposed { get; private set; }

    public void Dispose()
    {
        IsDisposed = true;
    }
}

/// <summary>
/// Writes the search index of the book: the text of each page, as XML and as a script that holds
/// the same XML (for a publication opened from disk).
/// </summary>
internal class PageSearchIndexer
{
    private readonly PageContentRegistry registry;

    public PageSearchIndexer(PageContentRegistry registry)
    {
        this.registry = registry;
    }

    public void BuildAll(string textPath, string scriptPath, ProgressWorkerBase reporter)
    {
        Write(new XElement("Search"), registry.Cast<BookPage>().ToList(), textPath, scriptPath, reporter);
    }

    /// <summary>
    /// Replaces the entries of the given pages in the index.
    /// </summary>
    public void Build(string textPath, string scriptPath, IEnumerable<BookPage> pages, ProgressWorkerBase reporter)
    {
        XElement index = File.Exists(textPath) ? XElement.Load(textPath) : new XElement("Search");
        Write(index, pages.ToList(), textPath, scriptPath, reporter);
    }

    private void Write(XElement index, List<BookPage> pages, string textPath, string scriptPath, ProgressWorkerBase reporter)
    {
        for (int i = 0; i < pages.Count; i++)
        {
            string number = pages[i].PageNumber.ToString();
            index.Elements("Page").Where(page => (string)page.Attribute("Number") == number).Remove();
            if (registry.Contains(pages[i]) && registry[pages[i]].HasContent)
                index.Add(new XElement("Page", new XAttribute("Number", number), registry[pages[i]].Text));
            if (reporter != null)
                reporter.ReportProgress(i + 1, pages.Count);
        }
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(textPath)));
        index.Save(textPath);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(scriptPath)));
        File.WriteAllText(scriptPath, "var searchText = " + Newtonsoft.Json.JsonConvert.ToString(index.ToString(SaveOptions.DisableFormatting)) + ";");
    }
}

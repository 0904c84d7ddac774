using System;
using System.Linq;
using App.Events;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Utilities.XmlSerialization;
using TableOfContents;
using TocRoot;
using ___codefort;

/// <summary>
/// Part of the program's data schema (DataSchema.cs): its table of contents. The root entry
/// passes the changes of its entries to the node-changed handler; the contents' title and pages
/// settings are properties of the schema, and the store that SaveToc writes holds them with the
/// entries. The schema follows the pages of its project: after each change of the book's pages
/// an entry is broken when its page is no longer in the book.
/// </summary>
internal partial class DataSchema
{
    // Hands out the ids of the contents' roots (SchemaDefaults in DataSchema.cs).
    private static readonly PageNumberGenerator defaults;

    private readonly EventHandler<NodeEventArgs> nodeChangedHandler;

    private TocRootItem root;

    private Book project;

    /// <summary>
    /// Raised when an entry of the contents changed.
    /// </summary>
    public event EventHandler ContentChanged = delegate { };

    public TocRootItem Root
    {
        get { return root; }
    }

    /// <summary>
    /// The book whose pages the entries point at; null when the schema follows none.
    /// </summary>
    public Book Project
    {
        get { return project; }
        set
        {
            if (project != null)
                project.PagesChanged -= OnPagesChanged;
            project = value;
            if (project != null)
                project.PagesChanged += OnPagesChanged;
        }
    }

    private StringDataProperty tocTitleProperty
    {
        get { return GetProperty<StringDataProperty>("TocTitle"); }
    }

    private BooleanDataProperty tocPagesProperty
    {
        get { return GetProperty<BooleanDataProperty>("TocPages"); }
    }

    private TocRootItem CreateRoot()
    {
        return new TocRootItem(defaults.GetNext(null), null);
    }

    private void AttachRoot(TocRootItem item)
    {
        root = item;
        root.ContentChanged += nodeChangedHandler;
    }

    private void DetachRoot()
    {
        if (root != null)
            root.ContentChanged -= nodeChangedHandler;
    }

    private void OnNodeChanged(object sender, NodeEventArgs e)
    {
        ContentChanged(this, EventArgs.Empty);
    }

    private void OnPagesChanged(object sender, PagesChangedEventArgs e)
    {
        UpdateBroken(root);
    }

    private void UpdateBroken(TocItem item)
    {
        foreach (TocItem child in item.ChildItems.Items)
        {
            child.IsBroken = child.Page == null || !project.Pages.Contains(child.Page);
            UpdateBroken(child);
        }
    }

    protected override SchemaStoreBase CreateDefaultData()
    {
        return new TocStore();
    }

    /// <summary>
    /// The current values with the entries.
    /// </summary>
    private SchemaStoreBase CreateStore()
    {
        TocStore store = (TocStore)Export();
        store.Root = root;
        return store;
    }

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
    internal class TocStore : SchemaStoreBase
    {
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public TocRootItem Root { get; set; }
    }
}

/*
 * Wraps a DataSchemaNode as a node of a WPF tree, building child nodes through a
 * StyleTreeViewModel and a CategoryNode of properties for the node. A search query passed to
 * UpdateLocalizedText sets IsVisible through the recursive KeepVisible match on display name,
 * property names, search tags and descendants, then sets IsExpanded and IsSelected by the node's
 * role. Each child's StateChanged is forwarded to its parent's StateChanged, so a change in a
 * subtree is raised again at every ancestor. Setters raise change notifications with
 * PropertyChangedEventArgs that are built once in the static constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Localization.Model;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Features.Styles.Helpers;
using App.Expressions;
using App.NodeRoles;
using App.Threading;
using Catalog4;
using EventPayloads;
using IconStyles;
using LocalizationKeys;
using LocalizedModels;
using ShowEvents;
using StyleTreeEditor;

namespace App.Core3
{
  [Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization.Localizable]
  partial class TreeNode : CommandBindingHostBase
  {
    /// <summary>
    /// Raised by OnDirtyEvent; a parent subscribes to each child's event in CreateChild and
    /// unsubscribes in RemoveItems and RemoveChildrenInChildren.
    /// </summary>
    public event EventHandler StateChanged;
    private static ImageSource _containerIcon;

    /// <summary>
    /// Shared by all instances so the setters raise notifications without allocating new arguments
    /// on each change.
    /// </summary>
    public static readonly PropertyChangedEventArgs NodeTypeChangedArgs;
    public static readonly PropertyChangedEventArgs IsVisibleChangedArgs;
    public static readonly PropertyChangedEventArgs IsSelectedChangedArgs;
    public static readonly PropertyChangedEventArgs IsExpandedChangedArgs;
    public static readonly PropertyChangedEventArgs ItemColorChangedArgs;
    public static readonly PropertyChangedEventArgs HasVisibleChildrenChangedArgs;

    private readonly IconCatalog _iconCatalog;
    private readonly StyleTreeViewModel _styleObjectViewModelFactory;
    private ObservableCollection<TreeNode> _children;
    private CategoryNode _properties;
    private bool isVisiblePropertyValue;
    private bool isSelectedPropertyValue;
    private bool isExpandedPropertyValue;

    static TreeNode()
    {
      IsVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNode>(a => a.IsVisible);
      ItemColorChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNode>(a => a.ItemColor);
      HasVisibleChildrenChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNode>(a => a.HasVisibleChildren);
      NodeTypeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNode>(a => a.NodeType);
      IsExpandedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNode>(a => a.IsExpanded);
      IsSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TreeNode>(a => a.IsSelected);
    }

    public static ImageSource GetDefaultIcon()
    {
      return _containerIcon;
    }

    /// <summary>
    /// StyleItem and the factory must be set before AddChildren, because AddChildren reads
    /// StyleItem.Children and CreateChild calls the factory.
    /// </summary>
    public TreeNode(IconCatalog iconCatalog, DataSchemaNode styleItem, TreeNode parent, StyleTreeViewModel styleObjectViewModelFactory)
    {
      _iconCatalog = iconCatalog;
      StyleItem = styleItem;
      Parent = parent;
      _styleObjectViewModelFactory = styleObjectViewModelFactory;
      AddChildren(StyleItem.Children);
      _properties = PropertiesViewModelHelper.CreatePropertiesViewModelFrom(StyleItem);
      // Announced after the properties view model exists, since HasVisibleProps reads it.
      OnPropertyChanged(a => HasVisibleProps);
    }

    /// <summary>
    /// A null sequence adds nothing, and each item goes through CreateChild, so every added child
    /// is already wired to this node's StateChanged.
    /// </summary>
    protected void AddChildren(System.Collections.Generic.IEnumerable<DataSchemaNode> itemsToAdd)
    {
      if (itemsToAdd != null)
      {
        foreach (var child in itemsToAdd.Select(CreateChild))
        {
          Children.Add(child);
        }
      }
    }

    protected TreeNode CreateChild(DataSchemaNode a)
    {
      var child = _styleObjectViewModelFactory.CreateViewModel(this, a);
      child.StateChanged += OnChildDirtyChanged;
      return child;
    }

    /// <summary>
    /// Children are matched by their StyleItem, and the matches are copied with ToList first so
    /// Children can be changed inside the loop; each match is unhooked, removed, then disposed.
    /// </summary>
    protected void RemoveItems(System.Collections.Generic.List<DataSchemaNode> itemsToRemove)
    {
      if (itemsToRemove != null)
      {
        foreach (TreeNode child in Children.Where(i => itemsToRemove.Contains(i.StyleItem)).ToList())
        {
          child.StateChanged -= OnChildDirtyChanged;
          Children.Remove(child);
          child.Dispose();
        }
      }
    }

    /// <summary>
    /// Unhooks and disposes the given nodes without removing them from Children.
    /// </summary>
    private void RemoveChildrenInChildren(System.Collections.Generic.List<TreeNode> itemsToRemove)
    {
      if (itemsToRemove != null)
      {
        foreach (TreeNode child in itemsToRemove)
        {
          child.StateChanged -= OnChildDirtyChanged;
          child.Dispose();
        }
      }
    }

    /// <summary>
    /// For a Property node with the query "ab", query becomes empty because its upper-cased form
    /// has 2 characters, while queryToCheck stays "AB" and still drives visibility and expansion.
    /// </summary>
    public void UpdateLocalizedText(string query, IWorkflowStep preferences)
    {
      // Upper-casing both sides here and in the comparisons makes the match ignore case, using the
      // current culture.
      var queryToCheck = query.ToUpper();

      if (NodeType == NodeRole.Property
        && queryToCheck.Length < 3) //We only get properties of a certain length
        query = String.Empty;

      IsVisible = KeepVisible(queryToCheck);

      System.Collections.Generic.List<TreeNode> itemsToRemove;
      
      // With a non-empty query, every child is unhooked and disposed, then the same instances are
      // put back into the cleared Children, so the collection raises a reset followed by one add
      // per child.
      if (query != string.Empty)
      {
        var allChildren = Children.ToList();
        RemoveChildrenInChildren(allChildren);
        Children.Clear();
        foreach (var child in allChildren) Children.Add(child);
      }

      // Hidden children are unhooked and disposed but stay in Children.
      itemsToRemove = Children.Where(a => !a.IsVisible).ToList();
      RemoveChildrenInChildren(itemsToRemove);

      switch (NodeType)
      {
        case NodeRole.Property:
          // A property node expands only when the query is not blank and some property name
          // contains it.
          IsExpanded = string.IsNullOrWhiteSpace(queryToCheck) == false
                       && Properties.Items.OfType<LocalizableItem>().Any(a => a.Name.ToUpper().Contains(queryToCheck));
        break;
        case NodeRole.Content:
        {
          // A content node expands whenever it has a parent, and is selected when one of its
          // search tags contains the query.
          IsExpanded = Parent != null;
          var query1 = queryToCheck;
          IsSelected = !string.IsNullOrWhiteSpace(queryToCheck)
                       && SearchTags.Any(a => a.DisplayName.ToUpper().Contains(query1));
        }
        break;
        default:
          // Other nodes expand when a query is given or when they have exactly one child, but
          // never at the root; a root with one child stays collapsed.
          IsExpanded = (string.IsNullOrWhiteSpace(queryToCheck) == false || Children.Count == 1) && Parent != null;
        break;
      }
    }

    /// <summary>
    /// A blank query keeps every node visible; otherwise a node stays visible when it or any
    /// descendant matches, and the recursion passes the original query down.
    /// </summary>
    private bool KeepVisible(string query)
    {
      if (string.IsNullOrWhiteSpace(query))
        return true;

      var queryToCheck = query.ToUpper();
      return DisplayName.ToUpper().Contains(queryToCheck) || Properties.Items.OfType<LocalizableItem>().Where(a => a.Name.ToUpper().Contains(queryToCheck)).Any() || SearchTags.Any(a => a.DisplayName.ToUpper().Contains(queryToCheck)) || Children.Any(a => a.KeepVisible(query));
    }

    /// <summary>
    /// Children are disposed before this node detaches its own handlers and runs the base cleanup.
    /// </summary>
    protected override void onDispose(bool disposing)
    {
      foreach (var child in Children)
      {
        child.Dispose();
      }
      this.PropertyChanged -= OnPropertyChanged;
      Properties.PropertyChanged -= OnPropertyChanged;
      
      base.onDispose(disposing);
    }

    /// <summary>
    /// Reacts only to a change named Properties: it announces HasVisibleProps again and raises
    /// StateChanged only when there are property items.
    /// </summary>
    protected virtual void OnChildChanged(object sender, PropertyEventArgs e)
    {
      if (e.PropertyName == nameof(Properties))
      {
        OnPropertyChanged(a => HasVisibleProps);
        if (Properties != null && Properties.Items.Any())
        {
          OnDirtyEvent();
        }
      }
    }

    private void OnChildDirtyChanged(object sender, EventArgs e)
    {
      OnDirtyEvent();
    }

    /// <summary>
    /// With no subscribers nothing is raised.
    /// </summary>
    private void OnDirtyEvent()
    {
      if (StateChanged != null)
        StateChanged(this, new EventArgs());
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnDirtyEvent();
    }

    #region INotifyPropertyChanged Members
    #region NodeType

    // What the node stands for in the tree: a style, a property or a content item.
    public NodeRole NodeType { get; protected set; }

    /// <summary>
    /// Gives derived and same-assembly code read access to the catalog passed to the constructor.
    /// </summary>
    internal IconCatalog IconCatalog => _iconCatalog;

    // The colours of a node's text: normal, disabled, and for a node without visible children or
    // properties.
    private static readonly Brush NormalBrush = Brushes.Black;
    private static readonly Brush DisabledBrush = Brushes.Gray;
    private static readonly Brush EmptyChildrenBrush = Brushes.LightGray;
    #endregion

    #region StyleItem

    public DataSchemaNode StyleItem { get; private set; }
    #endregion

    #region Parent

    public TreeNode Parent { get; private set; }
    #endregion

    #region Name

    [LocalizableKey(TemplateSection.StyleObjects)]
    public string Name
    {
      get
      {
        return StyleItem.Name;
      }
    }
    #endregion

    #region DisplayName

    [LocalizableProperty("Name")]
    public string DisplayName { get; protected set; }
    #endregion

    #region SearchTags

    [LocalizableChildList]
    public System.Collections.Generic.IEnumerable<LocalizedItem> SearchTags
    {
      get
      {
        // A null tag string yields no tags, and "red, blue" yields "red" and "blue"; a new
        // sequence of LocalizedItem objects is built on every read.
        return (StyleItem.SearchTags ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(tag => new LocalizedItem(tag.Trim()));
      }
    }

    public string SearchTagsString
    {
      get
      {
        // Joins the tag display names with a comma and a space, so "red" and "blue" become "red,
        // blue".
        return string.Join(", ", SearchTags.Select(a => a.DisplayName));
      }
    }
    #endregion

    #region Icon

    public ImageSource Icon
    {
      get
      {
        // An empty or whitespace path gives the container icon for Style nodes and null for
        // others.
        var url = StyleItem.Icon;
        if (string.IsNullOrWhiteSpace(url))
        {
          if (NodeType == NodeRole.Style)
          {
            return _containerIcon;
          }
          return null;
        }

          // Any other value is loaded as a relative URI and frozen, so the bitmap becomes
          // read-only and can be used from other threads.
          var img = new BitmapImage(new Uri(url, UriKind.Relative));
        img.Freeze();
        return img;
      }
    }
    #endregion

    #region Children

    public ObservableCollection<TreeNode> Children
    {
      get
      {
        // Created on first read, so callers never see a null collection through this getter.
        return _children ?? (_children = new ObservableCollection<TreeNode>());
      }
      private set
      {
        _children = value;
      }
    }
    #endregion

    #region IsVisible

    public bool IsVisible
    { 
      get
      {
        return isVisiblePropertyValue;
      }
      set
      {
        if (isVisiblePropertyValue != value)
        {
          isVisiblePropertyValue = value;
          OnPropertyChanged(IsVisibleChangedArgs);
        }
      }
    }
    #endregion

    #region IsSelected

    public bool IsSelected
    { 
      get
      {
        return isSelectedPropertyValue;
      }
      set
      {
        if (isSelectedPropertyValue != value)
        {
          isSelectedPropertyValue = value;
          OnPropertyChanged(IsSelectedChangedArgs);
        }
      }
    }
    #endregion

    #region IsExpanded

    public bool IsExpanded
    { 
      get
      {
        return isExpandedPropertyValue;
      }
      set
      {
        if (isExpandedPropertyValue != value)
        {
          isExpandedPropertyValue = value;
          OnPropertyChanged(IsExpandedChangedArgs);
        }
      }
    }
    #endregion
    #endregion

    #region INotifyPropertyChanged Read Only Members
    #region ItemColor

    public Brush ItemColor
    {
      get
      {
        if (NodeType == NodeRole.Property)
        {
          // A property node is gray when any property can be filled or when it has no properties,
          // and light gray otherwise.
          return Properties.Items.OfType<LocalizableItem>().Where(a => a.CanBeFilled == true).Any() || !HasVisibleProps ? DisabledBrush : EmptyChildrenBrush;
        }

        // Other nodes are light gray when they have neither visible children nor properties, and
        // black otherwise.
        return (HasVisibleChildren || HasVisibleProps) == false ? EmptyChildrenBrush : NormalBrush;
      }
    }
    #endregion

    #region Properties

    public CategoryNode Properties
    {
      get
      {
        return _properties;
      }
    }
    #endregion

    #region HasVisibleProps

    public bool HasVisibleProps
    {
      get
      {
        // True when there is any property item at all; the items' visibility is not checked.
        return Properties != null && Properties.Items.Any() == true;
      }
    }
    #endregion

    #region HasVisibleChildren

    public bool HasVisibleChildren
    {
      get
      {
        // Requires a visible child node and also a schema child with at least one property; the
        // two checks run over different collections, the view-model children and
        // StyleItem.Children.
        return Children != null && Children.Any(a => a.IsVisible) && StyleItem.Children.Any(a => a.GetProperties().Any());
      }
    }
    #endregion
    #endregion
  }
}

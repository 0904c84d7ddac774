/*
 * Represents one node of a page tree built over table-of-contents entries. Each node wraps a
 * TocItem, keeps the owning TocTreeView, its parent node and an observable list of child nodes,
 * and holds editing, selection, expansion and drag state as plain properties. Title and IsBroken
 * are read straight from the wrapped entry rather than stored on the node. Add, remove, move and
 * drop actions are DelegateCommand instances created in the constructor so a view can bind to
 * them. ContainsChildren walks the child lists recursively to tell whether this node lies
 * somewhere below a given node.
 */
using ExportFlags;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using Garnevo.Publisher2.Framework;
using Numbering;
using TableOfContents;
using TocEditor2;
using Garnevo.Publisher2.ViewModels.Commands;

namespace BookPageTree
{
    internal class PageTreeItem : CommandBindingHostBase
    {
        /// <summary>
        /// Change-notification arguments are built once per class from property selectors, so the
        /// same instance can be reused each time a change is reported instead of allocating new
        /// event args.
        /// </summary>
        public static readonly PropertyChangedEventArgs TitleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.Title);
        public static readonly PropertyChangedEventArgs PageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.Page);
        public static readonly PropertyChangedEventArgs PageDisplayNameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.PageDisplayName);
        public static readonly PropertyChangedEventArgs IsInEditModeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsInEditMode);
        public static readonly PropertyChangedEventArgs IsTitleInEditModeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsTitleInEditMode);
        public static readonly PropertyChangedEventArgs IsPageIndexInEditModeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsPageIndexInEditMode);
        public static readonly PropertyChangedEventArgs IsSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsSelected);
        public static readonly PropertyChangedEventArgs IsExpandedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsExpanded);
        public static readonly PropertyChangedEventArgs IsDraggedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsDragged);
        public static readonly PropertyChangedEventArgs DragOverTypeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.DragOverType);
        public static readonly PropertyChangedEventArgs IsBrokenChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsBroken);
        public static readonly PropertyChangedEventArgs IsPossibleDropTargetChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PageTreeItem>(x => x.IsPossibleDropTarget);

        private TocTreeView _treeView;
        private TocItem _tocItem;
        private bool _isNeverEdited;
        /// <summary>
        /// Created once in the constructor and never reassigned in this class, so anything bound to
        /// Children keeps seeing the same collection; as an ObservableCollection it reports adds,
        /// removes and moves to bound views.
        /// </summary>
        private ObservableCollection<PageTreeItem> _children;
        private PageTreeItem _parent;
        private bool _isInEditMode;
        private bool _isTitleInEditMode;
        private bool _isPageIndexInEditMode;
        private bool _isSelected;
        private bool _isExpanded;
        private bool _isDragged;
        private ExportFlag _dragOverType;
        private bool _isPossibleDropTarget;
        private string _pageDisplayName;

        /// <summary>
        /// Builds a top-level node by chaining to the full constructor with a null parent.
        /// </summary>
        public PageTreeItem(TocItem tocItem, TocTreeView treeView) : this(tocItem, null, treeView)
        {
        }

        /// <summary>
        /// The child list is created and Parent and TocItem are assigned before the commands are
        /// built. TocItem must be non-null before Title or IsBroken is read, because both read
        /// through it. Of the five commands only DropCommand gets a can-execute check, CanDrop.
        /// </summary>
        public PageTreeItem(TocItem tocItem, PageTreeItem parent, TocTreeView treeView, string titleExtra = null)
        {
            _treeView = treeView;
            _children = new ObservableCollection<PageTreeItem>();
            Parent = parent;
            TocItem = tocItem;
            AddCommand = new DelegateCommand(OnAdd);
            RemoveCommand = new DelegateCommand(OnRemove);
            MoveUpCommand = new DelegateCommand(OnMoveUp);
            MoveDownCommand = new DelegateCommand(OnMoveDown);
            DropCommand = new DelegateCommand(Drop, CanDrop);
        }

        public IEnumerable<string> AllPagesDisplayNames { get; }

        public TocItem TocItem
        {
            get { return _tocItem; }
            private set { _tocItem = value; }
        }

        public bool IsNeverEdited
        {
            get { return _isNeverEdited; }
            set { _isNeverEdited = value; }
        }

        public string Title
        {
            // Reads through TocItem, so a node built with a null TocItem throws
            // NullReferenceException here.
            get { return TocItem.Title; }
            set
            {
            }
        }

        public INumberedItem Page
        {
            get; set;
        }

        public string PageDisplayName
        {
            get { return _pageDisplayName; }
            set
            {
            }
        }

        public ObservableCollection<PageTreeItem> Children
        {
            get { return _children; }
        }

        public PageTreeItem Parent
        {
            get { return _parent; }
            // Setting Parent only stores the reference; it does not add this node to the parent's
            // Children, so the two must be kept in step by whoever builds the tree.
            set { _parent = value; }
        }

        public bool IsInEditMode
        {
            get { return _isInEditMode; }
            set { _isInEditMode = value; }
        }

        public bool IsTitleInEditMode
        {
            get { return _isTitleInEditMode; }
            set { _isTitleInEditMode = value; }
        }

        public bool IsPageIndexInEditMode
        {
            get { return _isPageIndexInEditMode; }
            set { _isPageIndexInEditMode = value; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }

        public bool IsDragged
        {
            get { return _isDragged; }
            set { _isDragged = value; }
        }

        public ExportFlag DragOverType
        {
            get { return _dragOverType; }
            set { _dragOverType = value; }
        }

        public bool IsBroken
        {
            // Read from the entry, as Title is.
            get { return TocItem.IsBroken; }
        }

        public bool IsPossibleDropTarget
        {
            get { return _isPossibleDropTarget; }
            set { _isPossibleDropTarget = value; }
        }

        public void AttachChild(PageTreeItem item)
        {
        }

        public void DetachChild(PageTreeItem item)
        {
        }

        public void InsertChildBefore(PageTreeItem item)
        {
        }

        public void InsertChildAfter(PageTreeItem item)
        {
        }

        public void MoveChildUp(PageTreeItem item)
        {
        }

        public void MoveChildDown(PageTreeItem item)
        {
        }

        public int GetIndex()
        {
            return 0;
        }

        public ICommand AddCommand { get; private set; }

        private void OnAdd(object obj)
        {
        }

        public ICommand RemoveCommand { get; private set; }

        private void OnRemove(object obj)
        {
        }

        public ICommand MoveUpCommand { get; private set; }

        private void OnMoveUp(object obj)
        {
        }

        public ICommand MoveDownCommand { get; private set; }

        private void OnMoveDown(object obj)
        {
        }

        public ICommand DropCommand { get; private set; }

        private void Drop(object item)
        {
        }

        private bool CanDrop(object item)
        {
            return true;
        }

        private static void IterateUnmodifiableTocItems(PageTreeItem item)
        {
        }

        /// <summary>
        /// Depth-first search of every descendant of item, comparing by reference, that returns
        /// true when this node is found below item. Item itself is never compared, so
        /// a.ContainsChildren(a) is false unless a appears in its own subtree. Example: with A
        /// having child B and B having child C, C.ContainsChildren(A) checks B, finds no match,
        /// recurses into B and returns true at C, while A.ContainsChildren(C) returns false because
        /// C has no children.
        /// </summary>
        private bool ContainsChildren(PageTreeItem item)
        {
            foreach (PageTreeItem child in item.Children)
            {
                // Null entries in a child list are skipped rather than recursed into, so they
                // cannot cause a NullReferenceException when child.Children is read.
                if (child == null)
                {
                    continue;
                }

                // Reference comparison, so a different node wrapping the same TocItem does not
                // count as a match.
                if (ReferenceEquals(child, this))
                {
                    return true;
                }

                // Recursion depth grows with the height of the subtree, and the first match found
                // anywhere ends the whole search.
                if (ContainsChildren(child))
                {
                    return true;
                }
            }

            return false;
        }
    }
}

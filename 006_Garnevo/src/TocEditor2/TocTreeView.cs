/*
 * Holds the state and commands behind a table-of-contents tree editor: the root tree item, a
 * scroll-on-select flag and a clear-broken flag, each raising a property-change notification
 * through arguments built once per type. AddCommandBindings creates a RoutedCommand for each
 * editing action and binds it to an Executed and CanExecute handler pair, so the command
 * properties stay null until it has run. Drag state is kept as a stack: PushDraggingState saves
 * the current flag and sets it, and PopDraggingState restores the saved one, so calls must pair
 * up.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using App.DataSessions;
using App.Events;
using App.Expressions;
using BookPageTree;
using BookPublisher.Schemas;
using DataSchemaNode = App.Threading.DataSchemaNode;
using Numbering;
using TableOfContents;
using PublisherModules;

namespace TocEditor2
{
    internal class TocTreeView : ModuleBase
    {
        /// <summary>
        /// Holds earlier isDragging values so drags can nest. For example, starting from false, one
        /// push saves false and sets true, a second push saves true, the first pop restores true
        /// and the second restores false.
        /// </summary>
        private readonly Stack<bool> pushedState = new Stack<bool>();
        /// <summary>
        /// Written only through the IsDragging setter and read only by PushDraggingState, which
        /// saves it before overwriting it.
        /// </summary>
        private bool isDragging;

        /// <summary>
        /// Set and read through SetDragSource and GetDragSource with no checks, so null is stored
        /// and returned as given.
        /// </summary>
        private INumberedItem dragSource;

        /// <summary>
        /// Shared by every instance and created once in the static constructor, so raising this
        /// change allocates no new arguments per call.
        /// </summary>
        public static readonly PropertyChangedEventArgs TocRootChangedArgs;
        private PageTreeItem tocRoot;

        public static readonly PropertyChangedEventArgs ScrollToItemChangedArgs;
        private bool scrollToItemOnItemSelected;

        public static readonly PropertyChangedEventArgs CanExecuteClearBrokenChangedArgs;
        private bool canExecuteClearBrokenCommand;

        private ICommand addItemToRootCommand;
        private ICommand addGroupToRootCommand;
        private ICommand editTitleCommand;
        private ICommand editPageCommand;
        private ICommand removeCommand;
        private ICommand insertItemBeforeCommand;
        private ICommand insertItemIntoCommand;
        private ICommand insertItemAfterCommand;
        private ICommand insertGroupAfterCommand;
        private ICommand clearCommand;
        private ICommand clearBrokenCommand;
        private ICommand saveTocCommand;
        private ICommand loadTocCommand;

        /// <summary>
        /// Each property is named by a lambda expression rather than a string, so the compiler
        /// checks that the named property exists.
        /// </summary>
        static TocTreeView()
        {
            TocRootChangedArgs = NotifyPropertyBase.CreateChangedArgs2<TocTreeView>(s => s.TocRoot);
            ScrollToItemChangedArgs = NotifyPropertyBase.CreateChangedArgs2<TocTreeView>(s => s.ScrollToItemOnItemSelected);
            CanExecuteClearBrokenChangedArgs = NotifyPropertyBase.CreateChangedArgs2<TocTreeView>(s => s.CanExecuteClearBrokenCommand);
        }

        public TocTreeView()
        {
        }

        /// <summary>
        /// Returns null as written, so any caller has to handle a null schema.
        /// </summary>
        internal PublicationSchema GetItemStyle()
        {
            return null;
        }

        /// <summary>
        /// Returns null as written.
        /// </summary>
        private DataSchemaNode GetSchemaNode()
        {
            return null;
        }

        /// <summary>
        /// Until this runs, every command property below is null, so UI bound to them sees no
        /// command. Each call assigns fresh RoutedCommand instances and adds another binding for
        /// each one to the given collection.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection bindings)
        {
            // The commands are assigned before the bindings are built because each CommandBinding
            // captures the instance the property returns at that moment.
            AddItemToRootCommand = new RoutedCommand();
            AddGroupToRootCommand = new RoutedCommand();
            EditTitleCommand = new RoutedCommand();
            EditPageCommand = new RoutedCommand();
            RemoveCommand = new RoutedCommand();
            InsertItemBeforeCommand = new RoutedCommand();
            InsertItemIntoCommand = new RoutedCommand();
            InsertItemAfterCommand = new RoutedCommand();
            InsertGroupAfterCommand = new RoutedCommand();
            ClearCommand = new RoutedCommand();
            ClearBrokenCommand = new RoutedCommand();
            SaveTocCommand = new RoutedCommand();
            LoadTocCommand = new RoutedCommand();

            // Each binding pairs a command with its Executed handler and its CanExecute handler;
            // WPF calls the second to decide whether the first may run.
            bindings.Add(new CommandBinding(AddItemToRootCommand, OnAddItemToRootExecuted, OnAddItemToRootCanExecute));
            bindings.Add(new CommandBinding(AddGroupToRootCommand, OnAddGroupToRootExecuted, OnAddGroupToRootCanExecute));

            bindings.Add(new CommandBinding(EditTitleCommand, OnEditTitleExecuted, OnEditTitleCanExecute));
            bindings.Add(new CommandBinding(EditPageCommand, OnEditPageExecuted, OnEditPageCanExecute));
            bindings.Add(new CommandBinding(RemoveCommand, OnRemoveExecuted, OnRemoveCanExecute));

            bindings.Add(new CommandBinding(InsertItemBeforeCommand, OnInsertItemBeforeExecuted, OnInsertItemBeforeCanExecute));
            bindings.Add(new CommandBinding(InsertItemIntoCommand, OnInsertItemIntoExecuted, OnInsertItemIntoCanExecute));
            bindings.Add(new CommandBinding(InsertItemAfterCommand, OnInsertItemAfterExecuted, OnInsertItemAfterCanExecute));

            bindings.Add(new CommandBinding(InsertGroupAfterCommand, OnInsertGroupAfterExecuted, OnInsertGroupAfterCanExecute));

            bindings.Add(new CommandBinding(ClearCommand, OnClearExecuted, OnClearCanExecute));
            bindings.Add(new CommandBinding(ClearBrokenCommand, OnClearBrokenExecuted, OnClearBrokenCanExecute));

            bindings.Add(new CommandBinding(SaveTocCommand, OnSaveTocExecuted, OnSaveTocCanExecute));
            bindings.Add(new CommandBinding(LoadTocCommand, OnLoadTocExecuted, OnLoadTocCanExecute));
        }

        /// <summary>
        /// Must be matched by PopDraggingState, or the stack keeps growing and later pops restore
        /// the wrong value.
        /// </summary>
        private void PushDraggingState()
        {
            pushedState.Push(this.isDragging);

            this.IsDragging = true;
        }

        /// <summary>
        /// Write-only, and unlike TocRoot it raises no property-change notification, so bindings
        /// are not told when dragging starts or stops.
        /// </summary>
        public bool IsDragging
        {
            set
            {
                this.isDragging = value;
            }
        }

        public INumberedItem GetDragSource()
        {
            return this.dragSource;
        }

        public void SetDragSource(INumberedItem value)
        {
            this.dragSource = value;
        }

        /// <summary>
        /// Returns null as written, so callers get no selected item.
        /// </summary>
        private TocItem GetSelectedTocItem()
        {
            return null;
        }

        /// <summary>
        /// The setter raises the notification on every assignment, even when the new value is the
        /// same item.
        /// </summary>
        public PageTreeItem TocRoot
        {
            get
            {
                return this.tocRoot;
            }
            set
            {
                this.tocRoot = value;
                OnPropertyChanged(TocRootChangedArgs);
            }
        }

        /// <summary>
        /// Like TocRoot, this notifies on every set without comparing against the old value.
        /// </summary>
        public bool ScrollToItemOnItemSelected
        {
            get
            {
                return this.scrollToItemOnItemSelected;
            }
            set
            {
                this.scrollToItemOnItemSelected = value;
                OnPropertyChanged(ScrollToItemChangedArgs);
            }
        }

        /// <summary>
        /// The body has no statements, so calling it leaves the tree unchanged for any title or
        /// item, including null.
        /// </summary>
        public void InsertTocItem(string title, INumberedItem item)
        {
        }

        /// <summary>
        /// This setter and the one on AddGroupToRootCommand are public, unlike the other command
        /// properties, so outside code can replace them. A binding already made by
        /// AddCommandBindings keeps the old instance.
        /// </summary>
        public ICommand AddItemToRootCommand
        {
            get { return this.addItemToRootCommand; }
            set { this.addItemToRootCommand = value; }
        }

        private void OnAddItemToRootExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// The handler does not set e.CanExecute, which WPF leaves at its default of false, so the
        /// command reports itself as unavailable. The same holds for every CanExecute handler
        /// below.
        /// </summary>
        private void OnAddItemToRootCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand AddGroupToRootCommand
        {
            get { return this.addGroupToRootCommand; }
            set { this.addGroupToRootCommand = value; }
        }

        private void OnAddGroupToRootExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Leaves e.CanExecute at false, as the handlers above do.
        /// </summary>
        private void OnAddGroupToRootCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand EditTitleCommand
        {
            get { return this.editTitleCommand; }
            private set { this.editTitleCommand = value; }
        }

        private void OnEditTitleExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnEditTitleCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand EditPageCommand
        {
            get { return this.editPageCommand; }
            private set { this.editPageCommand = value; }
        }

        private void OnEditPageExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnEditPageCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand RemoveCommand
        {
            get { return this.removeCommand; }
            private set { this.removeCommand = value; }
        }

        private void OnRemoveExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnRemoveCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand InsertItemBeforeCommand
        {
            get { return this.insertItemBeforeCommand; }
            private set { this.insertItemBeforeCommand = value; }
        }

        private void OnInsertItemBeforeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnInsertItemBeforeCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand InsertItemIntoCommand
        {
            get { return this.insertItemIntoCommand; }
            private set { this.insertItemIntoCommand = value; }
        }

        private void OnInsertItemIntoExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnInsertItemIntoCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand InsertItemAfterCommand
        {
            get { return this.insertItemAfterCommand; }
            private set { this.insertItemAfterCommand = value; }
        }

        private void OnInsertItemAfterExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnInsertItemAfterCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand InsertGroupAfterCommand
        {
            get { return this.insertGroupAfterCommand; }
            private set { this.insertGroupAfterCommand = value; }
        }

        private void OnInsertGroupAfterExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnInsertGroupAfterCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand ClearCommand
        {
            get { return this.clearCommand; }
            private set { this.clearCommand = value; }
        }

        private void OnClearExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnClearCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand ClearBrokenCommand
        {
            get { return this.clearBrokenCommand; }
            private set { this.clearBrokenCommand = value; }
        }

        private void OnClearBrokenExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnClearBrokenCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        /// <summary>
        /// A bindable flag with change notification. OnClearBrokenCanExecute does not read it, so
        /// setting it alone does not change what the ClearBrokenCommand binding reports.
        /// </summary>
        public bool CanExecuteClearBrokenCommand
        {
            get
            {
                return this.canExecuteClearBrokenCommand;
            }
            set
            {
                // The notification is raised on every set, even when the value does not change.
                this.canExecuteClearBrokenCommand = value;
                OnPropertyChanged(CanExecuteClearBrokenChangedArgs);
            }
        }

        public ICommand SaveTocCommand
        {
            get { return this.saveTocCommand; }
            private set { this.saveTocCommand = value; }
        }

        private void OnSaveTocExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnSaveTocCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        public ICommand LoadTocCommand
        {
            get { return this.loadTocCommand; }
            private set { this.loadTocCommand = value; }
        }

        private void OnLoadTocExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void OnLoadTocCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Returns true for any destination, null included.
        /// </summary>
        private bool CanExecuteMoveCommand(object dest)
        {
            return true;
        }

        /// <summary>
        /// Returns true without looking at the selection or the tree.
        /// </summary>
        private bool CanExecuteInItem()
        {
            return true;
        }

        /// <summary>
        /// Overrides the base hook with no statements, so initialization adds nothing beyond what
        /// the base class does.
        /// </summary>
        protected override void Initialize()
        {
        }

        /// <summary>
        /// Adding a data session triggers no work in this module.
        /// </summary>
        protected override void OnItemAdded(IDataSession session)
        {
        }

        /// <summary>
        /// Removing a data session triggers no work in this module either.
        /// </summary>
        protected override void OnItemRemoved(IDataSession session)
        {
        }

        private void OnTocNodeChanged(object sender, NodeEventArgs e)
        {
        }

        /// <summary>
        /// Stack&lt;T&gt;.Pop throws InvalidOperationException on an empty stack, so a pop without
        /// an earlier push fails instead of clearing the flag.
        /// </summary>
        private void PopDraggingState()
        {
            this.IsDragging = pushedState.Pop();
        }
    }
}

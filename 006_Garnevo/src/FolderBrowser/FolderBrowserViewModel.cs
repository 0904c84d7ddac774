/*
 * Models one folder as a tree node. On each state change it copies its child nodes into
 * TreeViewItems and attaches a single property-change follower. That follower derives an editable
 * title from the relative path and forwards selection changes through Changed. Work runs
 * synchronously through RunWork on the calling thread. Adding a subfolder asks the file system to
 * create a directory named "New folder" beneath the relative path. Validation through
 * IDataErrorInfo flags a title shared with a sibling, and keeps the last message for Error.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using App.Expressions;
using FileSystem;
using TreeViewModel;

namespace FolderBrowser
{
    internal class FolderBrowserViewModel : TreeNodeViewModel, IDataErrorInfo
    {
        #region fields
        private readonly IFileSystem2 fileSystem;

        /// <summary>
        /// Holds the single validation message from the latest indexer lookup; Error reads it back,
        /// and it is null until the first lookup.
        /// </summary>
        private readonly string[] errors = new string[1];

        private string cachedPath;

        // The folder's path below the server root; the tree lists its folders.
        private string _relativePath;

        // The edit and selection follower, kept so that a later state change replaces it.
        private PropertyChangedEventHandler stateFollower;
        #endregion

        /// <summary>
        /// Keeps the file system that AddSubfolder and RefreshCore use.
        /// </summary>
        public FolderBrowserViewModel(TreeNodeViewModel parent, IFileSystem2 fileSystem) : base(parent, false)
        {
            this.fileSystem = fileSystem;
        }

        public System.Collections.ObjectModel.ObservableCollection<TreeNodeViewModel> TreeViewItems { get; } = new System.Collections.ObjectModel.ObservableCollection<TreeNodeViewModel>();

        private void OnRelativePathSelected(object sender, EventArgs e)
        {
            Changed(sender, e);
        }

        #region Properties
        public static readonly PropertyChangedEventArgs existsOnServerChanged = NotifyPropertyBase.CreateChangedArgsFor<FolderBrowserViewModel>(_ => _.ExistsOnServer);
        public bool ExistsOnServer { get; set; }

        public static readonly PropertyChangedEventArgs titleChanged = NotifyPropertyBase.CreateChangedArgsFor<FolderBrowserViewModel>(_ => _.Title);

        public override string Title { get; set; }

        public static readonly PropertyChangedEventArgs isEditingChanged = NotifyPropertyBase.CreateChangedArgsFor<FolderBrowserViewModel>(_ => _.IsEditing);
        public bool IsEditing { get; set; }

        public static readonly PropertyChangedEventArgs isProgressingChanged = NotifyPropertyBase.CreateChangedArgsFor<FolderBrowserViewModel>(_ => _.IsProgressing);
        public bool IsProgressing { get; set; }

        public static readonly PropertyChangedEventArgs selectedRelativePathChanged = NotifyPropertyBase.CreateChangedArgsFor<FolderBrowserViewModel>(_ => _.SelectedRelativePath);
        public string SelectedRelativePath { get; set; }

        /// <summary>
        /// Starts with an empty handler so raising it never needs a null check.
        /// </summary>
        public event EventHandler Changed = delegate { };
        #endregion

        #region creation

        protected override void OnStateChanged(bool addNew = false)
        {
            // RunWork invokes the action immediately on the current thread, so the node is
            // initialized before this method returns.
            RunWork(() => InitializeNode(addNew));
        }

        private void InitializeNode(bool addNew)
        {
            #region PropertyChanged
            // Only children not already present are added, so repeated state changes create no
            // duplicate entries.
            foreach (var item in Children)
            {
                if (!TreeViewItems.Contains(item))
                    TreeViewItems.Add(item);
            }
            // Each call replaces the previous handler, so a property change gets one reaction
            // however often the state changes.
            this.PropertyChanged -= stateFollower;
            this.PropertyChanged += stateFollower = (s, e) =>
            {
                if (e.PropertyName == nameof(IsEditing))
                {
                    // For example, a relative path of "docs/reports" yields the title "reports". A
                    // path with no '/' gives LastIndexOf of -1, so Substring(0) makes the whole
                    // path the title.
                    if (IsEditing)
                    {
                        // Entering edit mode first copies the folder's name, the last part of its
                        // relative path, into Title, then rebuilds the path from that title.
                        Title = _relativePath?.Substring(_relativePath.LastIndexOf('/') + 1);
                        // Under a folder parent the title is appended to the parent's path; at the
                        // root the title alone becomes the path.
                        if (this.Parent is FolderBrowserViewModel parentFolder)
                            _relativePath = PathManipulation.BuildPath(parentFolder._relativePath, Title);
                        else
                            _relativePath = Title;
                    }
                }
                else if (e.PropertyName == nameof(SelectedRelativePath))
                    OnRelativePathSelected(this, EventArgs.Empty);
            };
            #endregion
        }

        #endregion

        #region methods

        public void Reload() => Refresh();
        public void Refresh()
        {
            RunWork(() => RefreshCore());
        }

        private void RefreshCore()
        {
            // The cached path is cleared only when a file system is present; otherwise it keeps
            // its value.
            if (fileSystem != null)
                cachedPath = null;
        }

        private void Edit() => BeginEdit();
        private void BeginEdit()
        {
            IsEditing = true;
        }

        private int GetNextFolderNumber(string prefix)
        {
            return 0;
        }

        public void SaveChanges()
        {
        }

        public void AddSubfolder()
        {
            try
            {
                // Wait returns after at most one second whether or not the directory exists yet,
                // and the task may keep running afterwards. An exception raised within that second
                // arrives wrapped by Wait and is dropped by the empty catch.
                System.Threading.Tasks.Task.Run(() => fileSystem.CreateDirectory(PathManipulation.BuildPath(_relativePath, "New folder"))).Wait(TimeSpan.FromSeconds(1));
            }
            catch { }
        }

        private static void RunWork(Action work)
        {
            work();
        }

        public ICommand RefreshCommand { get; set; }
        public ICommand EditCommand { get; set; }
        public ICommand AddSubfolderCommand { get; set; }

        /// <summary>
        /// Gives the same duplicate-name answer whatever column name is asked for.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // The count includes this node itself, so only a count above one means a clash.
                // Siblings titled "A", "A" and "B" give 2 for an "A" node and an error. A node
                // without a parent counts 0 and gets an empty message.
                long count = Parent?.Children.Count(_ => _.Title == Title) ?? 0;
                if (count > 1)
                    errors[0] = "A folder with this name already exists";
                else
                    errors[0] = string.Empty;
                return errors[0];
            }
        }

        /// <summary>
        /// Returns whatever the indexer stored last, without re-running the check.
        /// </summary>
        public string Error => errors[0];
        #endregion
    }
}

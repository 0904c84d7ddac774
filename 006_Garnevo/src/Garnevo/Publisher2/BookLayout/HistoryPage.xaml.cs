namespace Garnevo.Publisher2.BookLayout
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Media;
    using App.Expressions;
    using BookPublisher.Schemas;
    using ContentStates;
    using Garnevo.Publisher2.Framework;
    using Garnevo.Publisher2.ViewModels;
    using Garnevo.Publisher2.ViewModels.ContentEditor;
    using Garnevo.Publisher2.ViewModels.ContentEditor.Images.EditorObjects;
    using PageStorage;
    using PageThumbnails;
    using SchemaElements;

    internal class BookPageLayoutViewModel : CommandBindingHostBase
    {
        /// <summary>
        /// These cached argument objects let callers raise a change notification without allocating
        /// new event arguments each time.
        /// </summary>
        public static readonly System.ComponentModel.PropertyChangedEventArgs BackgroundImageChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<BookPageLayoutViewModel>(item => item.BackgroundImage);

        public static readonly System.ComponentModel.PropertyChangedEventArgs PageHeightChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<BookPageLayoutViewModel>(item => item.PageHeight);

        public static readonly System.ComponentModel.PropertyChangedEventArgs PageWidthChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<BookPageLayoutViewModel>(item => item.PageWidth);

        public static readonly System.ComponentModel.PropertyChangedEventArgs ShowHorizontalGridLinesChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<BookPageLayoutViewModel>(item => item.ShowHorizontalGridLines);

        public static readonly System.ComponentModel.PropertyChangedEventArgs ShowVerticalGridLinesChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<BookPageLayoutViewModel>(item => item.ShowVerticalGridLines);

        /// <summary>
        /// The background image backing field.
        /// </summary>
        public ImageSource BackgroundImageSource;

        /// <summary>
        /// The items backing field.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ContentEditorItemVM> items;

        /// <summary>
        /// The has pending changes field.
        /// </summary>
        private bool hasPendingChanges;

        /// <summary>
        /// The book page field.
        /// </summary>
        private PageThumbnailViewModel bookPageField;

        public System.Collections.ObjectModel.ObservableCollection<ContentEditorItemVM> Items
        {
            get
            {
                return this.items;
            }

            private set
            {
                this.items = value;
                this.OnPropertyChanged();
            }
        }

        private PublicationSchema Schema
        {
            get
            {
                // Schema and PageStore dereference BookPage without a check, so a view model built
                // with a null page throws NullReferenceException on first use.
                return this.BookPage.Schema;
            }
        }

        private PageStore PageStore
        {
            get
            {
                return this.BookPage.PageStore;
            }
        }

        public bool HasPendingChanges
        {
            get
            {
                return this.hasPendingChanges;
            }

            private set
            {
                this.hasPendingChanges = value;
                this.OnPropertyChanged();
            }
        }

        public BookPageLayoutViewModel(PageThumbnailViewModel item)
        {
            this.bookPageField = item;
            // Items starts as an empty collection rather than null, so the queries below never
            // need a null check.
            this.Items = new System.Collections.ObjectModel.ObservableCollection<ContentEditorItemVM>();
            // The editor opens on the items the page holds.
            foreach (SchemaElement element in this.PageStore.Items)
                this.items.Add(this.CreateItem(element));
        }

        public void AddItem(SchemaElement item)
        {
            this.AddItemAt(this.CreateItem(item));
        }

        public void AddItemAt(ContentEditorItemVM item, bool canUndo = true)
        {
            // Appends to the end regardless of the method name; canUndo is ignored, and the item
            // is not attached for change forwarding here. The page's store takes its element.
            this.items.Add(item);
            this.PageStore.Add(item.DataItem);
            this.OnItemPropertyChanged(item);
        }

        public void RemoveItem(SchemaElement item)
        {
            // Nothing is removed when no item shows the element.
            ContentEditorItemVM match = this.items.FirstOrDefault(v => getContentItem(v) == item);
            if (match != null)
                this.RemoveItemAt(match);
        }

        public void RemoveItemAt(ContentEditorItemVM item)
        {
            // Remove does nothing and reports false when the item is not in the collection, so
            // removing twice is harmless. The page's store lets the item's element go.
            if (!this.items.Remove(item))
                return;
            this.PageStore.Remove(item.DataItem);
            this.OnItemPropertyChanged(item);
        }

        private void OnItems_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Forwards the item's property name unchanged, so a change to an item raises
            // PropertyChanged on this view model under that item's property name, which may match
            // one of this class's own properties.
            this.OnPropertyChanged(e.PropertyName);
        }

        private void OnItemPropertyChanged(ContentEditorItemVM item, bool raiseEvents = false)
        {
            // Any item change marks the page dirty; nothing in this class resets the flag to
            // false.
            this.HasPendingChanges = true;
            if (raiseEvents)
                this.OnItemsChanged();
        }

        public bool TryMoveItem(ContentEditorItemVM v, bool canUndo = false)
        {
            return true;
        }

        private bool ContainsItem(SchemaElement item)
        {
            return this.items.Any(v => getContentItem(v) == item);
        }

        private IEnumerable<SchemaElement> GetItems()
        {
            // The projection is lazy and reads the live collection, so changing Items while a
            // caller is still enumerating throws InvalidOperationException.
            IEnumerable<SchemaElement> elements = this.items.Select(getContentItem);
            foreach (SchemaElement element in elements)
            {
                yield return element;
            }
        }

        public void ClearItems()
        {

        }

        private bool IsValidSize(double value)
        {
            // Accepts any finite value, including zero and negative values; only NaN and the two
            // infinities are rejected.
            return !double.IsNaN(value) && !double.IsInfinity(value);
        }

        private void AttachItem(ContentEditorItemVM item, bool attach)
        {
            // Every attach must be paired with a detach. Attaching twice subscribes the handler
            // twice and raises forwarded events twice, and a missing detach keeps this view model
            // reachable from the item.
            if (attach)
                item.PropertyChanged += this.OnItems_PropertyChanged;
            else
                item.PropertyChanged -= this.OnItems_PropertyChanged;
        }

        public PageDimensions GetDimensions()
        {
            // Returns a default struct, so Width, Height and Depth are all 0.
            return new PageDimensions();
        }

        public EditorContentState GetItemState(ContentEditorItemVM item, EditorContentState currentState, EditorContentState? lastState = default(EditorContentState?), bool allowDeleted = false)
        {
            // The incoming state is returned unchanged; lastState and allowDeleted do not affect
            // the result.
            return currentState;
        }

        protected override void onDispose(bool explicitDispose)
        {

        }

        /// <summary>
        /// Gets the book page.
        /// </summary>
        public PageThumbnailViewModel BookPage
        {
            get
            {
                return this.bookPageField;
            }

            private set
            {
                this.bookPageField = value;
                this.OnPropertyChanged();
            }
        }

        public double PageWidth
        {
            get
            {
                // Width and height share one helper; the flag picks which dimension is returned,
                // true for width and false for height. It currently returns 0 for both.
                return this.GetPageSize(true);
            }
        }

        private double GetPageSize(bool returnWidth)
        {
            return 0;
        }

        public double PageHeight
        {
            get
            {
                return this.GetPageSize(false);
            }
        }

        /// <summary>
        /// Gets or sets the background image.
        /// </summary>
        public ImageSource BackgroundImage
        {
            get
            {
                return this.BackgroundImageSource;
            }

            set
            {
                this.BackgroundImageSource = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show vertical grid lines].
        /// </summary>
        public bool ShowVerticalGridLines
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show horizontal grid lines].
        /// </summary>
        public bool ShowHorizontalGridLines
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the page margin.
        /// </summary>
        public System.Windows.Thickness PageMargin
        {
            get
            {
                // A default Thickness is 0 on all four sides.
                return new System.Windows.Thickness();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is editable.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return true;
            }
        }

        public void SetPageSize(Size background)
        {

        }

        private static SchemaElement getContentItem(ContentEditorItemVM item)
        {
            return item.DataItem;
        }

        /// <summary>
        /// The editor's item of an element of the page; its files are looked for beside the page's.
        /// </summary>
        private ContentEditorItemVM CreateItem(SchemaElement element)
        {
            string file = this.BookPage.Data.FilePath;
            return new DefaultContentItemVM(element, string.IsNullOrEmpty(file) ? null : System.IO.Path.GetDirectoryName(file)) { Page = this };
        }

        /// <summary>
        /// An immutable snapshot of one item's position, size and rotation angle.
        /// </summary>
        private struct Item
        {
            public readonly double X;

            public readonly double Y;

            public readonly double Width;

            public readonly double Height;

            public readonly double Angle;

            public Item(double x, double y, double width, double height, double angle)
            {
                this.X = x;
                this.Y = y;
                this.Width = width;
                this.Height = height;
                this.Angle = angle;
            }
        }

        /// <summary>
        /// A mutable value type, so changing a copy returned by GetDimensions does not affect any
        /// other copy.
        /// </summary>
        public struct PageDimensions
        {
            /// <summary>
            /// The width.
            /// </summary>
            private double width;

            /// <summary>
            /// The height.
            /// </summary>
            private double height;

            /// <summary>
            /// The depth.
            /// </summary>
            private double depth;

            /// <summary>
            /// Gets or sets the width.
            /// </summary>
            public double Width
            {
                get
                {
                    return this.width;
                }

                set
                {
                    this.width = value;
                }
            }

            /// <summary>
            /// Gets or sets the height.
            /// </summary>
            public double Height
            {
                get
                {
                    return this.height;
                }

                set
                {
                    this.height = value;
                }
            }

            /// <summary>
            /// Gets or sets the depth.
            /// </summary>
            public double Depth
            {
                get
                {
                    return this.depth;
                }

                set
                {
                    this.depth = value;
                }
            }
        }

        /// <summary>
        /// Converts a point given from the data origin (the corner inside the page margin) to page
        /// coordinates (MoveCommand).
        /// </summary>
        public System.Windows.Point convertPointFromDataOrigin(System.Windows.Point point)
        {
            return new System.Windows.Point(point.X + this.PageMargin.Left, point.Y + this.PageMargin.Top);
        }

        /// <summary>
        /// Announces that the items of the page changed.
        /// </summary>
        private void OnItemsChanged()
        {
            this.OnPropertyChanged(nameof(Items));
        }
    }
}

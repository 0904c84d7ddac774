/*
 * Exposes a SchemaElement's position, size, stacking order and angle as bindable properties for
 * the content editor. Setters write to the element only when the value differs beyond a tolerance,
 * and the element's change events come back through handlers that raise PropertyChanged using
 * cached event args. The constructor subscribes to those events and onDispose unsubscribes and
 * drops the element. Clone makes a shallow copy and then gives it its own cloned element and its
 * own subscriptions. The delta values live only on this object and raise no notifications.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using App.Expressions;
using Domain.Events;
using Garnevo.Publisher2.Framework;
using SchemaElements;
using MainWindowVM = PublisherShell.MainWindowViewModel;

namespace Garnevo.Publisher2.ViewModels.ContentEditor
{
    internal abstract class ContentEditorItemVM : CommandBindingHostBase, ICloneable
    {
        internal static readonly PropertyChangedEventArgs KeepAspectArgs;

        bool _IsSelected;
        public static readonly PropertyChangedEventArgs IsSelectedArgs;
        bool _IsSelectedAndMouseOver;
        public static readonly PropertyChangedEventArgs IsSelectedAndMouseOverArgs;

        /// <summary>
        /// Scale starts at 1.0 and the offsets start at 0. None of them is stored on DataItem, so
        /// they change nothing on the element.
        /// </summary>
        double m_DeltaScale = 1.0;
        double m_DeltaX;
        double m_DeltaY;

        internal static readonly PropertyChangedEventArgs XArgs;
        internal static readonly PropertyChangedEventArgs YArgs;
        internal static readonly PropertyChangedEventArgs WidthArgs;
        internal static readonly PropertyChangedEventArgs HeightArgs;
        internal static readonly PropertyChangedEventArgs ZIndexArgs;
        internal static readonly PropertyChangedEventArgs AngleArgs;

        /// <summary>
        /// Each args instance is built once per type from a property lambda, so every raise for
        /// that property reuses the same object.
        /// </summary>
        static ContentEditorItemVM()
        {
            ContentEditorItemVM.KeepAspectArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.KeepAspect);
            ContentEditorItemVM.IsSelectedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.IsSelected);
            ContentEditorItemVM.IsSelectedAndMouseOverArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.IsSelectedAndMouseOver);
            ContentEditorItemVM.XArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.X);
            ContentEditorItemVM.YArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.Y);
            ContentEditorItemVM.WidthArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.Width);
            ContentEditorItemVM.HeightArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.Height);
            ContentEditorItemVM.ZIndexArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.ZIndex);
            ContentEditorItemVM.AngleArgs = NotifyPropertyBase.CreateChangedArgsFor<ContentEditorItemVM>(x => x.Angle);
        }

        /// <summary>
        /// DataItem has to be assigned before subscribeToDataItem runs, because that method
        /// dereferences it. A null element makes construction throw.
        /// </summary>
        protected ContentEditorItemVM(SchemaElement pageEditorItem, string contentFolderPath)
        {
            ContentFolderPath = contentFolderPath;
            DataItem = pageEditorItem;
            subscribeToDataItem();
        }

        public abstract Color AccentColor
        {
            get;
        }
        public abstract double MinWidth
        {
            get;
        }
        public abstract double MinHeight
        {
            get;
        }

        #region ICloneable Members
        /// <summary>
        /// Position and size are read from the original before the copy. MemberwiseClone shares the
        /// original's DataItem reference until it is replaced. Once the clone has its own element,
        /// the X/Y/Width/Height setters write the captured values into it, but only where the new
        /// element differs beyond their tolerances. Other fields such as IsSelected,
        /// ContentFolderPath and Page are copied by reference or value unchanged.
        /// </summary>
        public object Clone()
        {
            var deltaScale = DeltaScale;
            var deltaX = DeltaX;
            var deltaY = DeltaY;
            var width = Width;
            var height = Height;
            var x = X;
            var y = Y;
            SchemaElement dataItem = (SchemaElement)DataItem.Clone();
            ContentEditorItemVM contentEditorItemVM = (ContentEditorItemVM)MemberwiseClone();
            contentEditorItemVM.DataItem = dataItem;
            // Subscribing after the swap binds the handlers to the clone's element. The original
            // keeps its own subscriptions on the original element.
            contentEditorItemVM.subscribeToDataItem();
            contentEditorItemVM.DeltaScale = deltaScale;
            contentEditorItemVM.DeltaX = deltaX;
            contentEditorItemVM.DeltaY = deltaY;
            contentEditorItemVM.Width = width;
            contentEditorItemVM.Height = height;
            contentEditorItemVM.X = x;
            contentEditorItemVM.Y = y;
            return contentEditorItemVM;
        }
        #endregion
        protected string ContentFolderPath
        {
            get; private set;
        }
        /// <summary>
        /// Set to true only while a handler relays a change that came from DataItem. A
        /// PropertyChanged listener can use it to tell element-driven notifications from other
        /// ones.
        /// </summary>
        public bool InternalPropertyChanging
        {
            get; set;
        }
        public SchemaElement DataItem
        {
            get; private set;
        }
        public string FontName
        {
            get
            {
                return MainWindowVM.PrimaryFont;
            }
        }
        public virtual System.Windows.Media.Color HighlightColor
        {
            get
            {
                // All four channels are zero, so by default the highlight is fully transparent.
                return System.Windows.Media.Color.FromArgb(((byte)0), ((byte)0), ((byte)0), ((byte)0));
            }
        }
        public virtual System.Boolean KeepAspect
        {
            get
            {
                // Defaults to true. Subclasses can override it, and KeepAspectArgs exists for
                // raising its change.
                return true;
            }
        }
        public bool IsSelected
        {
            get
            {
                return this._IsSelected;
            }
            set
            {
                if (this._IsSelected != value)
                {
                    this._IsSelected = value;
                    OnPropertyChanged(IsSelectedArgs);
                }
            }
        }
        public bool IsSelectedAndMouseOver
        {
            get
            {
                return this._IsSelectedAndMouseOver;
            }
            set
            {
                if (this._IsSelectedAndMouseOver != value)
                {
                    this._IsSelectedAndMouseOver = value;
                    OnPropertyChanged(ContentEditorItemVM.IsSelectedAndMouseOverArgs);
                }
            }
        }
        /// <summary>
        /// The null check makes a second dispose a no-op. After disposal, every property that reads
        /// DataItem can no longer be used.
        /// </summary>
        protected override void onDispose(System.Boolean disposing)
        {
            if (this.DataItem != null)
            {
                this.unsubscribeFromDataItem();
                this.DataItem = null;
            }
        }
        /// <summary>
        /// Each of the six element events maps to a handler that raises the matching cached args.
        /// unsubscribeFromDataItem must detach exactly the same handlers.
        /// </summary>
        private void subscribeToDataItem()
        {
            this.DataItem.XChanged += DataItemXChanged;
            this.DataItem.YChanged += DataItemYChanged;
            this.DataItem.WidthChanged += DataItemWidthChanged;
            this.DataItem.HeightChanged += DataItemHeightChanged;
            this.DataItem.ZIndexChanged += DataItemZIndexChanged;
            this.DataItem.AngleChanged += DataItemAngleChanged;
        }
        private void unsubscribeFromDataItem()
        {
            this.DataItem.XChanged -= DataItemXChanged;
            this.DataItem.YChanged -= DataItemYChanged;
            this.DataItem.WidthChanged -= DataItemWidthChanged;
            this.DataItem.HeightChanged -= DataItemHeightChanged;
            this.DataItem.ZIndexChanged -= DataItemZIndexChanged;
            this.DataItem.AngleChanged -= DataItemAngleChanged;
        }
        public double DeltaScale
        {
            get
            {
                return m_DeltaScale;
            }
            set
            {
                m_DeltaScale = value;
            }
        }
        public double DeltaX
        {
            get
            {
                return m_DeltaX;
            }
            set
            {
                m_DeltaX = value;
            }
        }

        public double DeltaY
        {
            get
            {
                return m_DeltaY;
            }
            set
            {
                m_DeltaY = value;
            }
        }
        /// <summary>
        /// The setter raises nothing itself. The notification arrives only through XChanged on the
        /// element. Values within 0.001 are ignored: moving from 10.0 to 10.0005 writes nothing and
        /// raises nothing.
        /// </summary>
        public double X
        {
            get
            {
                return DataItem.X;
            }
            set
            {
                if (!doubleEquals(X, value))
                {
                    DataItem.X = value;
                }
            }
        }
        /// <summary>
        /// The flag brackets the raise, so it is true only while subscribers run. It is reset right
        /// after.
        /// </summary>
        private void DataItemXChanged(object sender, ValueChangedEventArgs e)
        {
            InternalPropertyChanging = true;
            OnPropertyChanged(XArgs);
            InternalPropertyChanging = false;
        }
        public double Y
        {
            get
            {
                return DataItem.Y;
            }
            set
            {
                if (!doubleEquals(Y, value))
                {
                    DataItem.Y = value;
                }
            }
        }
        private void DataItemYChanged(object sender, ValueChangedEventArgs e)
        {
            InternalPropertyChanging = true;
            OnPropertyChanged(YArgs);
            InternalPropertyChanging = false;
        }
        /// <summary>
        /// Width uses a coarser tolerance of one unit, and the comparison is strictly greater. From
        /// 100, setting 100.8 or 101.0 is ignored, while 101.5 is written.
        /// </summary>
        public double Width
        {
            get
            {
                return DataItem.Width;
            }
            set
            {
                if (Math.Abs(Width - value) > 1.0)
                {
                    DataItem.Width = value;
                }
            }
        }
        private void DataItemWidthChanged(object sender, ValueChangedEventArgs e)
        {
            InternalPropertyChanging = true;
            OnPropertyChanged(WidthArgs);
            InternalPropertyChanging = false;
        }
        public double Height
        {
            get
            {
                return DataItem.Height;
            }
            set
            {
                if (Math.Abs(Height - value) > 1.0)
                {
                    DataItem.Height = value;
                }
            }
        }
        private void DataItemHeightChanged(object sender, ValueChangedEventArgs e)
        {
            InternalPropertyChanging = true;
            OnPropertyChanged(HeightArgs);
            InternalPropertyChanging = false;
        }
        /// <summary>
        /// Integers compare exactly, so any different value is written to the element.
        /// </summary>
        public int ZIndex
        {
            get
            {
                return DataItem.ZIndex;
            }
            set
            {
                if (DataItem.ZIndex != value)
                {
                    DataItem.ZIndex = value;
                }
            }
        }
        private void DataItemZIndexChanged(object sender, ValueChangedEventArgs e)
        {
            InternalPropertyChanging = true;
            OnPropertyChanged(ZIndexArgs);
            InternalPropertyChanging = false;
        }
        /// <summary>
        /// Angles compare exactly with no tolerance, unlike X and Y.
        /// </summary>
        public double Angle
        {
            get
            {
                return DataItem.Angle;
            }
            set
            {
                if (DataItem.Angle != value)
                {
                    DataItem.Angle = value;
                }
            }
        }
        private void DataItemAngleChanged(object sender, ValueChangedEventArgs e)
        {
            InternalPropertyChanging = true;
            OnPropertyChanged(AngleArgs);
            InternalPropertyChanging = false;
        }
        /// <summary>
        /// Built from the size, not the position. A 200×100 item gives (200, 100).
        /// </summary>
        public Point OriginalPoint
        {
            get
            {
                var opposite = new Point(this.Width, this.Height);
                return opposite;
            }
        }
        /// <summary>
        /// The centre is the top-left corner offset by half the size. With X=10, Y=20, Width=100
        /// and Height=50 it is (60, 45). The setter assigns X and then Y, and each goes through its
        /// own tolerance check and change event.
        /// </summary>
        public Point Center
        {
            get
            {
                Point opposite = new Point(this.X, this.Y);
                opposite.Offset(this.Width / 2d, this.Height / 2);
                return opposite;
            }
            set
            {
                X = value.X - (Width / 2);
                Y = value.Y - (Height / 2);
            }
        }
        /// <summary>
        /// Height over width. A 100×50 item gives 0.5. A zero width gives infinity, or NaN when the
        /// height is also zero.
        /// </summary>
        public virtual double AspectRatio
        {
            get
            {
                return this.Height / this.Width;
            }
        }
        /// <summary>
        /// Built from X, Y, Width and Height only, so Angle is not applied. WPF's Rect constructor
        /// throws for a negative width or height.
        /// </summary>
        internal Rect getBoundingRect()
        {
            return new Rect(this.X, this.Y, Width, Height);
        }
        /// <summary>
        /// An absolute tolerance of 0.001, used by the X and Y setters.
        /// </summary>
        private static bool doubleEquals(double a, double b)
        {
            return Math.Abs(a - b) < 0.001;
        }

        // The item's colour (its element's) and the page it is on (Controls5.ColorEditorBase edits them).
        public System.Drawing.Color? Color
        {
            // Reads and writes pass straight through to the element, and this property raises no
            // PropertyChanged itself.
            get { return DataItem.Color; }
            set { DataItem.Color = value; }
        }

        /// <summary>
        /// A plain auto-property that is not tied to DataItem. Clone copies the reference, so a
        /// clone starts on the same page.
        /// </summary>
        public Garnevo.Publisher2.BookLayout.BookPageLayoutViewModel Page { get; set; }
    }

}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Garnevo.Publisher2.BookLayout;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using SchemaElements;
using Transactions2;
using Color = System.Drawing.Color;

namespace Controls5
{
    /// <summary>
    /// A base for content editor VMs.
    /// This class provides setters that update the properties of all VMs of underlying items.
    /// These methods are meant as a helper for the inheriting classes.
    /// </summary>
    internal abstract class ColorEditorBase<T> : CommandBindingHostBase where T : ContentEditorItemVM
    {
        /// <summary>
        /// Ordering rule: a comparison left for the caller to choose.
        /// </summary>
        private DateTime lastModified;

        private T[] items;

        protected T[] GetItems()
        {
            return items;
        }

        protected void SetItems(T[] value)
        {
            items = value;
        }

        protected ContentEditorVM ContentEditor { get; private set; }

        /// <summary>
        /// Assumes at least one item; an empty array throws here.
        /// </summary>
        protected T GetPrimaryItem()
        {
            return items[0];
        }

        public bool IsSingleItemEditing
        {
            get
            {
                // A null items array throws here rather than reporting false.
                return items.Length == 1;
            }
        }

        protected ColorEditorBase(T[] items, ContentEditorVM contentEditor)
        {
            SetItems(items);
            ContentEditor = contentEditor;
            BrowseColorCommand = new RelayCommand(browseColor);
        }

        /// <summary>
        /// Gets or sets a command that opens the color browsing dialog.
        /// </summary>
        public ICommand BrowseColorCommand
        {
            get;
            private set;
        }

        protected virtual Color? GetColor(object obj)
        {
            return GetPrimaryItem().Color;
        }

        protected virtual void SetColor(object obj, Color? newColor)
        {
            foreach (var e in items)
                e.Color = newColor;
        }

        private void browseColor(object obj)
        {
            // The callback may report null when no colour was picked; only a non-null colour
            // reaches SetColor, so cancelling leaves items as they were.
            ContentEditor.BrowseForColor(GetColor(obj), (newColor) =>
            {
                if (newColor != null)
                {
                    SetColor(obj, newColor);
                }
            });
        }

        /// <summary>
        /// Gets a value of a property for a given <see cref="ContentEditorItemVM"/>.
        /// If anything is different among all items, it returns null, otherwise it returns the common value.
        /// </summary>
        protected TResult? GetNullableValue<TResult>(Func<T, TResult> getter) where TResult : struct
        {
            // Seeded from the first item, so the loop compares it with itself once and an empty
            // array throws before the loop.
            TResult val = getter(items[0]);
            // Values are compared after the getter runs, so X values 10.2 and 10.9 both become 10
            // and count as equal.
            for (int i = 0; i < items.Length; i++)
            {
                var newVal = getter(items[i]);
                if (!val.Equals(newVal))
                {
                    return null;
                }
            }
            return val;
        }

        /// <summary>
        /// Gets a value of a property for a given <see cref="ContentEditorItemVM"/>.
        /// If anything is different among all items, it returns null, otherwise it returns the common value.
        /// </summary>
        protected TResult GetReferenceValue<TResult>(Func<T, TResult> getter) where TResult : class
        {
            TResult val = getter(items[0]);
            for (int i = 0; i < items.Length; i++)
            {
                var newVal = getter(items[i]);
                // This is reference comparison, so two equal but distinct objects still yield
                // null.
                if (val != newVal)
                {
                    return null;
                }
            }
            return val;
        }

        /// <summary>
        /// Sets a value of a property for a given <see cref="ContentEditorItemVM"/>.
        /// </summary>
        protected void SetValue<TParameter>(TParameter newValue, Func<T, TParameter> getter, Action<T, TParameter> setter)
        {
            // Each item gets its own undoable change built from its value at the time Modify runs,
            // so Revert restores per-item values even when they differed.
            ContentEditor.Modify((T v) =>
            {
                // Only the page holding this item is passed as affected.
                var affectedPages = ContentEditor.CurrentChild.Pages().Where((a) => a == v.Page);

                return new UndoableChange<TParameter>(new[] { v.DataItem }, getter(v), newValue, (value) =>
                    {
                        setter(v, value);
                    }, affectedPages.ToArray());
            });
        }

        public Int32? X
        {
            get
            {
                return GetNullableValue((i) => (int)(i.X));
            }
            set
            {
                // Setting null (a cleared field) leaves the items as they are; the stored value is
                // a whole number, e.g. 12 becomes 12.0.
                if (value != null)
                    SetValue((double)(int)value, (x) => x.X, (i, a) => i.X = a);
            }
        }

        public Int32? Y
        {
            get { return GetNullableValue((i) => (int)(i.Y)); }
            set { if (value != null) SetValue((double)(int)value, (x) => x.Y, (i, a) => i.Y = a); }
        }

        public Int32? Width
        {
            get
            {
                return GetNullableValue((i) => (int)(i.Width));
            }
            set
            {
                // No check against MinWidth is made here, so any whole number is passed on.
                if (value != null)
                    SetValue((double)(int)value, (x) => x.Width, (i, a) => i.Width = a);
            }
        }

        public Int32? Height
        {
            get
            {
                return GetNullableValue((i) => (int)(i.Height));
            }
            set
            {
                if (value != null)
                    SetValue((double)(int)value, (x) => x.Height, (i, a) => i.Height = a);
            }
        }

        protected virtual void contentEditorItemVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        protected override void onDispose(bool isDisposing)
        {
        }

        /// <summary>
        /// Holds both ends of one change; Commit and Revert apply them through the same action, so
        /// either can run repeatedly in any order.
        /// </summary>
        protected class UndoableChange<TParameter> : ITransaction
        {
            private readonly TParameter before;
            private readonly TParameter after;
            private readonly Action<TParameter> applyAction;
            private IEnumerable<SchemaElement> items;

            public IEnumerable<SchemaElement> AffectedItems
            {
                get
                {
                    return items;
                }
            }


            public UndoableChange(IEnumerable<SchemaElement> items, TParameter before, TParameter after, Action<TParameter> applyAction, params BookPageLayoutViewModel[] pages)
            {
                this.after = after;
                this.before = before;
                this.applyAction = applyAction;
                this.items = items;
                AffectedPages = pages;
            }

            public IEnumerable<BookPageLayoutViewModel> AffectedPages
            {
                get;
                private set;
            }

            public void Commit()
            {
                applyAction(after);
            }

            public void Revert()
            {
                applyAction(before);
            }
        }
    }
}

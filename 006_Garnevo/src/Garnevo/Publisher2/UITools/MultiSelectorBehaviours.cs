/*
 * Attached property that keeps a bindable IList in step with the selected items of a ListBox or
 * MultiSelector. Each time the list is set, the SelectorSynchronizer stored on the element is
 * disposed and a new one is created and attached; it pairs the bound list with the control's
 * SelectedItems through a CollectionSynchronizer using identity conversion. Setting the property
 * on anything but a Selector throws.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CollectionSynchronization;

namespace Garnevo.Publisher2.UITools
{
    /// <summary>
    /// Provides attached properties to implement MVVM friendly two way updates of the
    /// ListBox.SelectedItems and MultiSelector.SelectedItems properties.
    /// </summary>
    /// <remarks>
    /// The attached properties work for both lists and change notification lists,
    /// but won't work for readonly collections.
    /// </remarks>
    public static class MultiSelectorBehaviours
    {
        /// <summary>
        /// Default is null; every change runs OnSynchronizedSelectedItemsChanged.
        /// </summary>
        public static readonly DependencyProperty SynchronizedSelectedItems =
            DependencyProperty.RegisterAttached
                ("SynchronizedSelectedItems",
                    typeof (IList),
                    typeof (MultiSelectorBehaviours),
                    new PropertyMetadata(null, OnSynchronizedSelectedItemsChanged));

        /// <summary>
        /// Stores the current synchronizer on the element itself, so the next change of the bound
        /// list can find and dispose it.
        /// </summary>
        private static readonly DependencyProperty SynchronizationManagerProperty =
            DependencyProperty.RegisterAttached
                ("SynchronizationManager",
                    typeof (SelectorSynchronizer),
                    typeof (MultiSelectorBehaviours),
                    new PropertyMetadata());

        public static IList GetSynchronizedSelectedItems(DependencyObject dependencyObject)
        {
            return (IList) dependencyObject.GetValue(SynchronizedSelectedItems);
        }
        public static void SetSynchronizedSelectedItems(DependencyObject dependencyObject, IList value)
        {
            dependencyObject.SetValue(SynchronizedSelectedItems, value);
        }

        private static SelectorSynchronizer GetSynchronizationManager(DependencyObject dependencyObject)
        {
            return (SelectorSynchronizer) dependencyObject.GetValue(SynchronizationManagerProperty);
        }
        private static void SetSynchronizationManager(DependencyObject dependencyObject, SelectorSynchronizer value)
        {
            dependencyObject.SetValue(SynchronizationManagerProperty, value);
        }

        private static void OnSynchronizedSelectedItemsChanged(DependencyObject dependencyObject,
                                                                DependencyPropertyChangedEventArgs e)
        {
            // Disposed before the type check, so listeners from the previous list are removed even
            // if this call then throws.
            var oldSynchronizationManager = GetSynchronizationManager(dependencyObject);
            if (oldSynchronizationManager != null)
            {
                oldSynchronizationManager.Dispose();
            }

            // The check also applies when the property is set to null.
            var selectorInstance = dependencyObject as Selector;
            if (selectorInstance == null)
                throw new ArgumentException
                    ("dependencyObject is not the right type to use MultiSelectorBehaviours.SynchronizedSelectedItems " +
                     "(needs ListBox or Selector instance).");
            // Created even when the new value is null; Attach then finds no list and subscribes
            // nothing, so clearing the property only detaches.
            var newSynchronizationManager = new SelectorSynchronizer(selectorInstance);
            newSynchronizationManager.Attach();
            SetSynchronizationManager(dependencyObject, newSynchronizationManager);
        }

        /// <summary>
        /// Synchronizes the selected items of the Selector with the bindable IList property SynchronizedSelectedItems.
        /// </summary>
        private class SelectorSynchronizer
        {
            private readonly Selector _selectorInstance;
            private CollectionSynchronizer _bindableSelectionChangedWeakListener;

            internal SelectorSynchronizer(Selector selectorInstance)
            {
                _selectorInstance = selectorInstance;
            }

            public void Attach()
            {
                // Read inside the change callback, so this is already the newly set list.
                IList bindableSelection = GetSynchronizedSelectedItems(_selectorInstance);
                IList selectedItems = GetSelectedItemsCollection(_selectorInstance);
                // Selectors other than MultiSelector or ListBox yield no selected items collection
                // and are silently left unsynchronized.
                if (bindableSelection == null || selectedItems == null)
                    return;

                // Synchronize the collections and subscribe to their events
                _bindableSelectionChangedWeakListener = new CollectionSynchronizer(bindableSelection, selectedItems);
                // Merges before listening: items in the bound list get selected, and items already
                // selected are added to the bound list.
                _bindableSelectionChangedWeakListener.Subscribe();
            }

            /// <summary>
            /// Stops the mirroring but leaves both lists as they are; a second call does nothing
            /// because the field is cleared.
            /// </summary>
            public void Dispose()
            {
                // Remove all event handlers
                if (_bindableSelectionChangedWeakListener != null)
                {
                    _bindableSelectionChangedWeakListener.Unsubscribe();
                    _bindableSelectionChangedWeakListener = null;
                }
            }

            private static IList GetSelectedItemsCollection(Selector selectorInstance)
            {
                // Checked before ListBox; ListBox and MultiSelector are separate branches of
                // Selector.
                var multiSelector = selectorInstance as MultiSelector;
                if (multiSelector != null)
                    return multiSelector.SelectedItems;

                var listBox = selectorInstance as ListBox;
                if (listBox != null)
                    return listBox.SelectedItems;

                return null;
            }
        }


    }
}

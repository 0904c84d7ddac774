/*
 * Keeps two lists holding the same members, optionally mapped through an IValueConverter2 (Convert
 * toward the target, ConvertBack toward the source). Subscribe first copies what each list lacks
 * from the other, then registers this object with CollectionChangedEventManager on both lists.
 * Each CollectionChanged event goes through ReceiveWeakEvent and HandleCollectionChanged, which
 * pick the opposite list and the matching conversion. UpdateCollection drops the listener on the
 * list it edits and adds it back afterwards, so the mirrored edit is not copied back. Unsubscribe
 * removes both listeners; a list paired with itself under the built-in identity conversion is
 * never copied or tracked.
 */
using ValueConversion2;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace CollectionSynchronization
{
    /// <summary>
    /// Keeps two lists in step by listening weakly to their CollectionChanged events.
    /// </summary>
    public class CollectionSynchronizer : IWeakEventListener
    {
        /// <summary>
        /// Only read after construction; null is tolerated by the copy and listener helpers, which
        /// skip it.
        /// </summary>
        private readonly IList _sourceCollection;
        private readonly IList _targetCollection;
        /// <summary>
        /// Convert maps a source item to its target form and ConvertBack maps a target item to its
        /// source form; the same instance serves both directions.
        /// </summary>
        private readonly IValueConverter2 _convertersByType;

        /// <summary>
        /// One shared instance, because IsSelfSynchronizing compares by reference: a separately
        /// created IdentityConverter passed to the three-argument constructor does not count as the
        /// identity case.
        /// </summary>
        private static readonly IValueConverter2 WholeConverter = new IdentityConverter();

        /// <summary>
        /// The converter is not checked here; a null one throws as soon as the first item has to be
        /// converted.
        /// </summary>
        public CollectionSynchronizer(IList sourceCollection, IList targetCollection, IValueConverter2 converter)
        {
            _sourceCollection = sourceCollection;
            _targetCollection = targetCollection;
            _convertersByType = converter;
        }

        /// <summary>
        /// Uses the shared identity instance, so items are mirrored as the same objects and the
        /// self-pairing check can apply.
        /// </summary>
        public CollectionSynchronizer(IList sourceCollection, IList targetCollection)
        {
            _sourceCollection = sourceCollection;
            _targetCollection = targetCollection;
            _convertersByType = WholeConverter;
        }

        /// <summary>
        /// Call once after construction; Unsubscribe undoes the listening but not the items already
        /// copied.
        /// </summary>
        public void Subscribe()
        {
            if (IsSelfSynchronizing())
                return;

            // Synchronize the collections before listening to their changes
            CopyMissingItems(_sourceCollection, _targetCollection, ConvertToTarget);
            // Runs after the first copy, so items just copied into the target are already present.
            // Example with identity conversion: source {A,B}, target {B,C}; the first pass makes
            // target {B,C,A}, this pass adds C to give source {A,B,C}.
            CopyMissingItems(_targetCollection, _sourceCollection, ConvertToSource);

            // A list that does not raise change notifications or is fixed-size is still filled by
            // the copies above but is not listened to afterwards.
            OnSourceChanged(_sourceCollection);
            OnSourceChanged(_targetCollection);
        }

        public void Unsubscribe()
        {
            // Uses the same filter as registration, so a list that was never registered is skipped
            // here too.
            OnTargetChanged(_sourceCollection);
            OnTargetChanged(_targetCollection);
        }

        #region IWeakEventListener Members

        /// <summary>
        /// Event args of any other type are ignored; the method returns true in every case.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (e is NotifyCollectionChangedEventArgs)
            {
                var args = (NotifyCollectionChangedEventArgs) e;

                // Execute the current CollectionChanged event
                HandleCollectionChanged(sender, args);
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Registers this object as a weak listener on the collection; null, non-notifying and
        /// fixed-size collections are left alone.
        /// </summary>
        protected void OnSourceChanged(IList collection)
        {
            if (collection != null && collection is INotifyCollectionChanged && collection.IsFixedSize == false)
            {
                var observable = (INotifyCollectionChanged) collection;
                CollectionChangedEventManager.AddListener(observable, this);
            }
        }
        protected void OnTargetChanged(IList collection)
        {
            if (collection != null && collection is INotifyCollectionChanged && collection.IsFixedSize == false)
            {
                var observable = (INotifyCollectionChanged)collection;
                CollectionChangedEventManager.RemoveListener(observable, this);
            }
        }
        private void ApplyChange(IList collection, NotifyCollectionChangedEventArgs args, Converter<object, object> converter)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    foreach (object item in args.NewItems)
                    {
                        if (!_targetCollection.Contains(converter(item)))
                        {
                            collection.Add(item); //Added
                        }
                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Remove the original item
                    foreach (object item in args.OldItems)
                    {
                        if (_targetCollection.Contains(converter(item)))
                        {
                            collection.Remove(item);
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:

                    foreach (object item in args.NewItems)
                    {
                        if (!_targetCollection.Contains(converter(item)))
                        {
                            collection.Add(item);
                            //Added
                        }
                    }

                    break;

                case NotifyCollectionChangedAction.Reset:

                    if (collection.IsFixedSize == true)
                        throw new InvalidOperationException("Attempt to reset a fixed size collection.");
                    
                    collection.Clear();


                    break;

            }

        }
        /// <summary>
        /// Used when a change in the target list is mirrored into the source list.
        /// </summary>
        private object ConvertToSource(object value) {
            return _convertersByType.ConvertBack(value);
        }

        /// <summary>
        /// Used when a change in the source list is mirrored into the target list.
        /// </summary>
        private object ConvertToTarget(object value) { 
            return _convertersByType.Convert(value); 
        }

        /// <summary>
        /// Handles the CollectionChanged events of both collections and mirrors them on the opposite one.
        /// </summary>
        /// <param name="sender">The collection that raised the event.</param>
        /// <param name="args">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (IsSelfSynchronizing())
                return;

            // Sender is compared by reference; an event from any other collection is ignored.
            if (sender == _sourceCollection)
            {
                UpdateCollection(_targetCollection, CollectionSide.Target, args, ConvertToTarget);
            }
            else if (sender == _targetCollection)
            {
                UpdateCollection(_sourceCollection, CollectionSide.Source, args, ConvertToSource);
            }
        }
        private void MirrorChange(IList collection, NotifyCollectionChangedEventArgs args, Converter<object, object> converter)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    foreach (object item in args.NewItems)
                    {
                        if (!collection.Contains(item))
                        {
                            collection.Add(item);
                        }
                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Remove the original item
                    foreach (object item in args.OldItems)
                    {
                        if (collection.Contains(item))
                        {
                            collection.Remove(item);
                        }

                    }
                    break;

                case NotifyCollectionChangedAction.Replace:

                    foreach (object item in args.NewItems)
                    {
                        if (!collection.Contains(item))
                        {
                            collection.Add(item);
                        }
                    }
                    foreach (object item in args.OldItems)
                    {
                        if (collection.Contains(item))
                        {
                            collection.Remove(item);
                        }

                    }
                    break;

                case NotifyCollectionChangedAction.Reset:

                    collection.Clear();

                    break;

            }
        }

        /// <summary>
        /// Reset args carry no items, so the list is cleared and refilled from the current contents
        /// of the opposite list. Example: a target reset to {X,Y} clears the source and copies
        /// ConvertBack(X) and ConvertBack(Y) into it.
        /// </summary>
        private void ResetCollection(CollectionSide side, IList items, NotifyCollectionChangedEventArgs args)
        {
            if (items.IsFixedSize || args.Action != NotifyCollectionChangedAction.Reset)
                return;

            items.Clear();
            // The side decides which list is copied from and which conversion is applied.
            if (side == CollectionSide.Target)
                CopyMissingItems(_sourceCollection, items, ConvertToTarget);
            else
                CopyMissingItems(_targetCollection, items, ConvertToSource);
        }

        /// <summary>
        /// Single path for every mirrored edit; Reset rebuilds the list while the other actions are
        /// applied item by item.
        /// </summary>
        private void UpdateCollection(IList collection, CollectionSide side, NotifyCollectionChangedEventArgs args, Converter<object, object> converter)
        {
            // A fixed-size destination is left unchanged, so edits are not mirrored into arrays or
            // similar lists.
            if (collection == null || collection.IsFixedSize)
                return;

            // Stop listening to the collection while it is being updated
            OnTargetChanged(collection);
            try
            {
                if (args.Action == NotifyCollectionChangedAction.Reset)
                    ResetCollection(side, collection, args);
                else
                    ApplyConvertedChange(collection, args, converter);
            }
            finally
            {
                // In a finally block so the listener is restored even if Add, Remove or the
                // converter throws; otherwise later changes to this list would stop being
                // mirrored.
                OnSourceChanged(collection);
            }
        }

        private void ApplyUnconvertedChange(IList collection, NotifyCollectionChangedEventArgs args, Converter<object, object> converter)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    

                    foreach (object item in args.NewItems)
                    {
                        var itemUnconverted = converter(item);
                        if ( !collection.Contains(itemUnconverted) ) 
                            collection.Add(item);

                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Remove the original item
                    foreach (object item in args.OldItems)
                    {
                        var itemUnconverted = converter(item);
                        if (collection.Contains(itemUnconverted))
                        {
                            collection.Remove(item);
                        }

                    }
                    break;

                case NotifyCollectionChangedAction.Replace:

                    foreach (object item in args.OldItems)
                    {
                        var itemUnconverted = converter(item);

                        if (collection.Contains(itemUnconverted))
                        {
                            collection.Remove(item);
                        }

                    }
                    foreach (object item in args.NewItems)
                    {
                        var itemUnconverted = converter(item);
                        if (!collection.Contains(itemUnconverted))
                        {
                            collection.Add(item);
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:

                    if (collection.IsFixedSize == true)
                        throw new InvalidOperationException("Attempt to reset a fixed size collection.");
                    
                    collection.Clear();


                    break;

            }
        }

        /// <summary>
        /// Every item is converted before the membership test, so Contains and Remove must find the
        /// converted value; a converter that returns a new object on each call only matches items
        /// that compare equal by value.
        /// </summary>
        private void ApplyConvertedChange(IList collection, NotifyCollectionChangedEventArgs args, Converter<object, object> converter)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    // Index information in the args is not used: new items are appended at the
                    // end, and items already present are not added again.
                    foreach (object item in args.NewItems)
                    {
                        var itemUnconverted = converter(item);
                        if (!collection.Contains(itemUnconverted)) 
                            collection.Add(itemUnconverted);

                    }

                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Remove the original item
                    foreach (object item in args.OldItems)
                    {
                        // Items whose converted form is not in the destination are skipped without
                        // error.
                        var itemUnconverted = converter(item);
                        if (collection.Contains(itemUnconverted))
                        {
                            collection.Remove(itemUnconverted);
                        }

                    }
                    break;

                // Replace is mirrored by value, not by index: old items are removed and new ones
                // appended, so item order is not kept.
                case NotifyCollectionChangedAction.Replace:

                    // Old items are removed before new ones are added, so an item listed in both
                    // stays present: with A replaced by A, removing first then adding leaves A in
                    // place.
                    foreach (object item in args.OldItems)
                    {
                        var itemUnconverted = converter(item);

                        if (collection.Contains(itemUnconverted))
                        {
                            collection.Remove(itemUnconverted);
                        }

                    }
                    foreach (object item in args.NewItems)
                    {
                        var itemUnconverted = converter(item);
                        if (!collection.Contains(itemUnconverted))
                        {
                            collection.Add(itemUnconverted);
                        }
                    }
                    break;

                // Move has no case in this switch, so reordering one list leaves the other in its
                // current order.
                case NotifyCollectionChangedAction.Reset:

                    collection.Clear();

                    break;

            }
        }
        /// <summary>
        /// Adds each converted origin item that the target lacks; nothing is removed and duplicates
        /// are not added.
        /// </summary>
        private void CopyMissingItems(IList originCollection, IList targetCollection, Converter<object, object> converter)
        {
            // A null list or a fixed-size target skips the copy without error.
            if (originCollection == null || targetCollection == null || targetCollection.IsFixedSize)
                return;

            // Iterates over a snapshot, so adding to the target cannot disturb the loop even when
            // both arguments are the same list.
            foreach (var item in originCollection.Cast<object>().ToList())
            {
                var value = converter(item);
                if (!targetCollection.Contains(value))
                {
                    targetCollection.Add(value);
                }
            }
        }

        /// <summary>
        /// True only for the same list object paired with the shared identity instance; the same
        /// list with another converter is still synchronized.
        /// </summary>
        private bool IsSelfSynchronizing()
        {
            return _convertersByType == WholeConverter && _sourceCollection == _targetCollection;
        }
        private void FilterAgainstSource(IList collection)
        {
            if (collection == null || _sourceCollection == null)
                return;

            if (_sourceCollection.Count == collection.Count && collection.Count == 0)
                return;

            if (_sourceCollection.Count == collection.Count)
            {
                foreach (var item in collection.Cast<object>().ToList())
                {
                    if (!_sourceCollection.Contains(item))
                    {
                        // No need to convert here
                        _sourceCollection.Add(item);
                    }
                }
                foreach (var item in _sourceCollection.Cast<object>().ToList())
                {
                    if (!collection.Contains(item))
                    {
                        // No need to convert here
                        collection.Add(item);
                    }
                }
            }
            else
            {
                if (collection.Count > _sourceCollection.Count)
                {
                    // Back filter
                    foreach (var item in _sourceCollection.Cast<object>().ToList())
                    {
                        if (collection.Contains(item) == false)
                        {
                            _sourceCollection.Remove(item);
                        }
                    }

                }
                else
                {
                    // Front Filter

                    foreach (var item in collection.Cast<object>().ToList())
                    {
                        if (_sourceCollection.Contains(item) == false)
                        {
                            collection.Remove(item);
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Tells ResetCollection which list it is rebuilding and therefore which list and
        /// conversion to copy from.
        /// </summary>
        private enum CollectionSide
        {
            Source,
            Target
        }

        /// <summary>
        /// Returns every value unchanged in both directions.
        /// </summary>
        internal class IdentityConverter : IValueConverter2
        {
            #region IValueConverter2 Members

            public object Convert(object value)
            {
                return value;
            }

            public object ConvertBack(object value)
            {
                return value;
            }

            #endregion
        }
    }
}

/*
 * Declares a FreezableCollection restricted to EventCommandBinding items, which holds a target
 * object and a list of bindings alongside the inherited item storage.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using Behaviors4;
using System.Runtime.CompilerServices;
using System.Windows.Interactivity;

namespace BindingCollections
{
    public class EventCommandBindingCollection : System.Windows.FreezableCollection<EventCommandBinding>
    {
        object target;
        /// <summary>
        /// Because the field is readonly, this reference can be assigned only in a field
        /// initializer or a constructor.
        /// </summary>
        readonly List<EventCommandBinding> bindings;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EventCommandBindingCollection() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnItemAdded(object item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnItemRemoved(object item)
        {
        }

        /// <summary>
        /// The signature matches NotifyCollectionChangedEventHandler, so this method can be
        /// subscribed to a collection's CollectionChanged event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachBinding(EventCommandBinding binding)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachBinding(EventCommandBinding binding)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshBinding(EventCommandBinding binding)
        {
        }
    }
}

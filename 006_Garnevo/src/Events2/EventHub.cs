using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Events2
{
    class EventHub<E>
    {
        private ObservableCollection<Action<E>> _callbacks = new ObservableCollection<Action<E>>();

        protected ObservableCollection<Action<E>> GetHandlers()
        {
            return _callbacks;
        }

        public IDisposable Subscribe(Action<E> callback)
        {
            // Wrapping gives each subscription its own delegate, so subscribing the same callback
            // twice gives two entries that are removed independently.
            Action<E> managedCallback = (args) =>
            {
                callback(args);
            };

            GetHandlers().Add(managedCallback);
            return new Disposal.ActionDisposable(() =>
            {
                GetHandlers().Remove(managedCallback);
            });
        }

        public void Publish(E args)
        {
            // A snapshot of the collection is enumerated, so a callback may subscribe or dispose
            // during Publish without disturbing the enumeration.
            foreach (var callback in GetHandlers().ToArray())
            {
                callback.Invoke(args);
            }
        }
    }
}

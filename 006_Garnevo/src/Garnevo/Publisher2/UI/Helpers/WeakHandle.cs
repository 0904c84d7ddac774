using System;

namespace WeakHandles
{
    /// <summary>
    /// Holds an object without keeping it alive, so a handler table does not pin the browsers and
    /// handlers it maps.
    /// </summary>
    internal class WeakHandle<T> where T : class
    {
        private readonly WeakReference<T> reference;

        public WeakHandle(T target)
        {
            reference = new WeakReference<T>(target);
        }

        /// <summary>
        /// The object, or null once it has been collected.
        /// </summary>
        public T Target
        {
            get
            {
                T target;
                return reference.TryGetTarget(out target) ? target : null;
            }
        }
    }
}

/*
 * Wraps a book page handler so that two subscriptions can be compared by operation type and
 * handler identity. The constructor stores the same handler twice: once through a weak reference
 * and once in a plain field. IsMatch uses the weak reference to test identity and the stored
 * handler to derive OperationType.
 */
namespace EventSubscriptions
{
    using System;
    using System.Runtime.CompilerServices;

    using App.ProjectActions;

    using BookPages;

    internal partial class WeakEventSubscriber
    {
        #region Fields
        /// <summary>
        /// Weak handle to the constructor's handler; IsMatch compares identity through it.
        /// </summary>
        private readonly WeakReference _target;

        private BookPageHandlerBase _subscription;
        #endregion

        #region Properties
        /// <summary>
        /// Derived afresh from the stored subscription on every read.
        /// </summary>
        public ProjectAction OperationType { [MethodImpl(MethodImplOptions.NoInlining)]get { return ToOperationKind(this._subscription); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BookPageHandlerBase GetSubscription() { return this._subscription; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSubscription(BookPageHandlerBase value) { this._subscription = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetTarget() { return this._target.Target; }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeakEventSubscriber(BookPageHandlerBase handler)
        {
            //Update fields
            {
                this._target = new WeakReference(handler);

                this.SetSubscription(handler);
            }
        }

        /// <summary>
        /// Status is ignored, so construction is the same as the single-argument form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeakEventSubscriber(BookPageHandlerBase handler, object status)
        : this(handler)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMatch(object other)
        {
            // The same instance matches without evaluating OperationType.
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            var //Our operation type
                operationType = this.OperationType;

            var //The other object, as a subscriber
                otherOp = other as WeakEventSubscriber;

            if (otherOp != null)
            {
                if (operationType == otherOp.OperationType)
                {
                    var m = this._target.Target;
                    var n = otherOp._target.Target;

                    // A collected target reads as null and never matches, even when both sides are
                    // null.
                    if (m != null && ReferenceEquals(m, n))
                    {
                        return true;
                    }
                }
            }

            // Null and non-subscriber arguments end here as false.
            return false;
        }
    }
}

/*
 * Mutable value type pairing a SynchronizationContext with a flag recording whether it was
 * captured; assignments copy both fields.
 */
using System.Threading;

namespace App.Threading2
{
    internal struct SyncContextState
    {
        public bool IsCaptured;

        public SynchronizationContext Context;

        public SyncContextState(bool isCaptured, SynchronizationContext context)
        {
            this.IsCaptured = isCaptured;
            this.Context = context;
        }
    }
}

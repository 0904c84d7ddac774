/*
 * Yields a connectable quota observable, optionally forcing a refresh. It raises QuotaUpdated and
 * accepts quota info.
 */
using System;
using System.Reactive.Subjects;
using App.Events2;
using Garnevo.Utilities.WebRefs.Publ;
using Quotas;

namespace Quotas2
{
    internal interface IQuotaMonitor
    {
        /// <summary>
        /// Because the result is a connectable observable, subscribers receive values only after
        /// Connect is called on it.
        /// </summary>
        IConnectableObservable<Quota2> Connect(bool forceRefresh = false);

        event EventHandler<StateChangedEventArgs> QuotaUpdated;

        void ApplyQuota(QuotaInfo quota);
    }
}

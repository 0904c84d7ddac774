/*
 * Supplies lists of Edition, either as an observable or directly. forceReload defaults to false,
 * except in GetFilteredItems, where the caller must give it.
 */
using SessionStates;
using System;
using System.Collections.Generic;

namespace ciiEugITtOQpSvFPsxB
{
    internal interface IEditionProvider
    {
        IObservable<List<Edition>> ObserveItems(bool forceReload = false);

        List<Edition> GetItems(bool forceReload = false);

        List<Edition> GetFilteredItems(bool forceReload);
    }
}

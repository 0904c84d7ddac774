/*
 * The static constructor prepares three lazily loaded sequences: primary names, secondary names
 * and designs. For each one it falls back to a built-in loader if none is assigned, then wraps
 * that loader in a Lazy so the load runs on first access to Value.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.LuxEditionAPI;

namespace ___codefort
{
    internal partial class LazyCatalog : CatalogBase
    {
        static LazyCatalog()
        {
            if (primaryNamesLoader == null)
                primaryNamesLoader = LoadPrimaryNames;
            // Lazy's default mode is thread-safe, so the loader runs at most once even with
            // concurrent first reads.
            primaryNames = new Lazy<IEnumerable<string>>(primaryNamesLoader);
            if (secondaryNamesLoader == null)
                secondaryNamesLoader = LoadSecondaryNames;
            secondaryNames = new Lazy<IEnumerable<string>>(secondaryNamesLoader);
            if (designsLoader == null)
                designsLoader = LoadDesigns;
            designs = new Lazy<IEnumerable<DesignItem>>(designsLoader);
        }
        public LazyCatalog()
        { }
    }
}

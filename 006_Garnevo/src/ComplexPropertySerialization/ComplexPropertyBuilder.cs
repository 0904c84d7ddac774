using System.Collections.Generic;
using Localization.Model;
using Sequences;

namespace ComplexPropertySerialization
{
    /// <summary>
    /// Folds several exported properties into one complex property (link, colour, font, page
    /// visibility, ...): it says which properties it takes out of the export and builds the
    /// combined item from them.
    /// </summary>
    internal abstract class ComplexPropertyBuilder
    {
        public abstract bool ShouldExcludeProperties(IEnumerable<SequenceBase> properties);

        public abstract LocalizableItem Create(IEnumerable<SequenceBase> properties, out IEnumerable<SequenceBase> excludedProps);
    }
}

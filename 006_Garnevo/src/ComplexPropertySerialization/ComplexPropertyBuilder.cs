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
        /// <summary>
        /// The group this builder's combined property is shown in.
        /// </summary>
        public LocalizableItem Group { get; protected set; }

        public abstract bool ShouldExcludeProperties(IEnumerable<SequenceBase> properties);

        public abstract LocalizableItem Create(IEnumerable<SequenceBase> properties, out IEnumerable<SequenceBase> excludedProps);

        /// <summary>
        /// A property belongs to this builder when the builder takes it out of the export.
        /// </summary>
        public bool Matches(SequenceBase property)
        {
            return ShouldExcludeProperties(new[] { property });
        }
    }
}

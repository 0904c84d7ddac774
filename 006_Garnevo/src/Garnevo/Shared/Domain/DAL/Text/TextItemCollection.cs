/*
 * Holds TextItemBase entries, so TextItem and TextStuffItem objects can be mixed in one ordered
 * List. It can be created empty or from an existing sequence, which is marked NotNull.
 */
namespace Garnevo.Shared.Domain.DAL.Text
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;

    public class TextItemCollection : List<TextItemBase>
    {
        [SuppressMessage("ReSharper", "PossibleInvalidCastExceptionInForeachLoop")]
        public TextItemCollection()
        {
        }

        /// <summary>
        /// The NotNull annotation tells callers they must not pass null here.
        /// </summary>
        public TextItemCollection([NotNull] IEnumerable<TextItemBase> textItems)
        {
        }

        public void CorrectStructure()
        {
        }

        private void trim(Func<TextItemBase, bool> predicate)
        {
        }
    }
}

/*
 * Holds a display name, an optional id and an array of readers, and reports itself as a group. The
 * array is kept exactly as passed in, with no copy or null check.
 */
using System.Collections;
using System.Collections.Generic;

namespace Garnevo.Publisher2.Logic.Portal.Domain.Readers
{
    internal class ReaderGroup : ReaderItemBase
    {
        private readonly IReader[] readers;

        public ReaderGroup(int? id, string displayName, IReader[] readers)
            : base(id, displayName)
        {
            this.readers = readers;
        }

        /// <summary>
        /// Exposes the stored array only inside this class, as a read-only sequence.
        /// </summary>
        private IEnumerable<IReader> Readers
        {
            get { return readers; }
        }

        public override bool IsGroup
        {
            get { return true; }
        }
    }
}

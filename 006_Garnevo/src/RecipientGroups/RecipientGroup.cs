/*
 * A recipient that is always a group and holds the array of member readers it was given at
 * construction.
 */
using System.Collections.Generic;
using Recipients;
using Definitions;

namespace RecipientGroups
{
    internal partial class RecipientGroup : Recipient2
    {
        private readonly Member[] readers;

        public RecipientGroup(int? id, string displayName, Member[] readers)
            : base(id, displayName)
        {
            // Keeps the caller's array reference, so later changes to that array show through
            // Readers.
            this.readers = readers;
        }

        private IEnumerable<Member> Readers
        {
            get { return readers; }
        }

        public override bool IsGroup => true;
    }
}

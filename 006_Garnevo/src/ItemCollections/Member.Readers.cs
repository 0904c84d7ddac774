using System;

namespace Definitions
{
    // The series readers as SeriesRecord takes them from the portal's reader list.
    internal partial class Member
    {
        public Member(int id, string lastName, string firstName, string email)
            : base(id, (firstName + " " + lastName).Trim())
        {
            this.Email = email;
        }

        /// <summary>
        /// When the reader's entry last changed; of two entries for one reader the later is kept.
        /// </summary>
        public DateTime ModificationDate { get; private set; }
    }
}

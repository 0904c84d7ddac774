/*
 * A non-group recipient built from a user account, copying its id, display name and email, and
 * recording whether it is an owner.
 */
using Recipients;
using UserAccounts;

namespace Definitions
{
    internal partial class Member : Recipient2
    {
        /// <summary>
        /// Email and IsOwner have private setters, so this object initializer is the shown way to
        /// fill them.
        /// </summary>
        public static Member Create(UserAccount reader, bool isOwner)
        {
            return new Member(reader.Id, reader.DisplayName)
            {
                Email = reader.Email,
                IsOwner = isOwner
            };
        }

        public bool IsOwner { get; private set; }
        public string Email { get; private set; }

        public override bool IsGroup => false;

        // The account's id and display name (Create).
        public Member(int? id, string displayName) : base(id, displayName)
        {
        }
    }
}

/*
 * A named result that exposes a user account, passing its display name to the base.
 */
namespace Gallery.Links
{
    using global::Results;
    using UserAccounts;

    internal class LinkItem : OperationResult
    {
        public LinkItem(string displayName) : base(displayName) { }

        public UserAccount Publication { get; private set; }
    }
}

/*
 * A Member whose base gets a null id and display name, exposing a privately set Collection.
 */
using ItemCollections;

namespace ContactFolders
{
    internal partial class ContactFolder : Definitions.Member
    {
        public SeriesRecord Collection { get; private set; }

        public ContactFolder() : base(null, null)
        {
        }
    }
}

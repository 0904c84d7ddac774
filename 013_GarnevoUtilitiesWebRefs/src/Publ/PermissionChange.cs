namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// The permissions to give one publication on the portal.
    /// </summary>
    public class PermissionChange
    {
        // For the web reference's XML serializer, which builds a request's types before any call.
        public PermissionChange()
        {
        }

        public PermissionChange(int bookId, int[] permissions)
        {
            BookId = bookId;
            Permissions = permissions;
        }

        public int BookId { get; set; }

        public int[] Permissions { get; set; }
    }
}

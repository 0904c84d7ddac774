namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// The permissions to give one publication on the portal.
    /// </summary>
    public class PermissionChange
    {
        public PermissionChange(int bookId, int[] permissions)
        {
            BookId = bookId;
            Permissions = permissions;
        }

        public int BookId { get; set; }

        public int[] Permissions { get; set; }
    }
}

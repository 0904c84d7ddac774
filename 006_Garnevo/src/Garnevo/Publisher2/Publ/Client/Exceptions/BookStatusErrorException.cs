namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    /// <summary>
    /// Raised when an action cannot be performed due to the book's current status.
    /// </summary>
    public partial class BookStatusErrorException : PublServerException
    {
        /// <summary>
        /// Identifies the book whose status blocked the action.
        /// </summary>
        public int BookId { get; set; }
    }
}

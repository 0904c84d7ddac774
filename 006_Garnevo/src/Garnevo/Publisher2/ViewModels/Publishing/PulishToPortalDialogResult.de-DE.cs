namespace Garnevo.Publisher2.ViewModels.Publishing
{
    /// <summary>
    /// Represents the result which the user chooses after reviewing book on the Portal
    /// </summary>
    public enum PublishToPortalDialogResult
    {
        /// <summary>
        /// The user clicked Cancel
        /// </summary>
        None,

        /// <summary>
        /// The user has chosen to Manage the book
        /// </summary>
        Manage,

        /// <summary>
        /// The user has chosen to Share the book
        /// </summary>
        Share
    }

}

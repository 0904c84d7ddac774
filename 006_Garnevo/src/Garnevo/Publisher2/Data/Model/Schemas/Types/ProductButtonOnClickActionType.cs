namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Product button on click action type
    /// </summary>
    public enum ProductButtonOnClickActionType
    {
        /// <summary>
        /// Open Window
        /// </summary>
        OpenWindow = 0,
        /// <summary>
        /// Open Link
        /// </summary>
        OpenLink
    }
}

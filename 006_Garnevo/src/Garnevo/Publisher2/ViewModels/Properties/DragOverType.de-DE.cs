namespace Garnevo.Publisher2.ViewModels.Properties
{
    enum DragOverType
    {
        /// <summary>
        /// Nothing under the cursor
        /// </summary>
        None,
        /// <summary>
        /// Cursor is below the object
        /// </summary>
        After,
        /// <summary>
        /// Cursor is above the object
        /// </summary>
        Before,
        /// <summary>
        /// Cursor is over the object
        /// </summary>
        Into
    }
}

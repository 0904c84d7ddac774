namespace FileSelectionControls
{
    partial class FileSelectionControl
    {
        /// <summary>
        /// The name the file dialog shows for the control's file type (DefaultFilter), in the
        /// control's language like its other texts.
        /// </summary>
        private static string GetFilterDescription()
        {
            return "Bestanden";
        }
    }
}

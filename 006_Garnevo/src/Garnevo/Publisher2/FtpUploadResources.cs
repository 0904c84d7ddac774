namespace Garnevo.Publisher2
{
    /// <summary>
    /// The texts of the upload errors (FolderInitialization.FolderCreator).
    /// </summary>
    internal static class FtpUploadResources
    {
        public static string UploadEntityQueueHtmlTask_ExecuteMainExport_ExceptionMessage { get { return "The publication could not be exported and uploaded."; } }
    }
}

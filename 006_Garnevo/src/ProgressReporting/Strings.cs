namespace Translations
{
	/// <summary>
	/// The texts an upload's status view shows (OperationStatusModel); the program ships them in
	/// one language.
	/// </summary>
	internal static class Strings
	{
		public const string MessageBoxes_PublicationUploadingError_Content = "The publication could not be uploaded.";

		public const string MessageBoxes_PublicationUploadingError_Link_ClearCache = "Clear the local cache and try again";

		public const string SyncingSynchronizationProgressWindow_Uploading = "Uploading {0}...";
	}
}

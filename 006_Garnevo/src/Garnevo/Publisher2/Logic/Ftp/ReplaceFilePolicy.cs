namespace Garnevo.Publisher2.Logic.Ftp
{
	/// <summary>
	/// Replace file policy
	/// </summary>
	/// <remarks>
	/// It is a replace file policy during file upload.
	/// If an upload operation detects an existent remote file with the same name as a local file that is about to be uploaded this policy is to be checked.
	/// </remarks>
	internal enum ReplaceFilePolicy
	{
		/// <summary>
		/// Ask for confirmation
		/// </summary>
		Confirmation = 0,
		/// <summary>
		/// Automatically replace older files
		/// </summary>
		/// <remarks>Older means comparing the files by their date of last modification</remarks>
		ReplaceAll,
		/// <summary>
		/// Do not replace any files</summary>
		/// <remarks>That means that if there are duplicate files they will be skipped</remarks>
		ReplaceNothing
	}
}

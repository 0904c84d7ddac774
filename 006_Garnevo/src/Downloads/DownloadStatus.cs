/*
 * Download states: Started is 0, Skipped is set to 3, so Downloaded follows as 4 and Error as 5.
 */
namespace Downloads;

internal enum DownloadStatus
{
	Started,
	Skipped = 3,
	Downloaded,
	Error
}

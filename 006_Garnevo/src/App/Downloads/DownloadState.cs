/*
 * Download states numbered 0 to 5; Waiting, being zero, is the default value.
 */
namespace App.Downloads
{
	internal enum DownloadState
	{
	Waiting = 0,
	Started = 1,
	Downloading = 2,
	Downloaded = 3,
	Skipped = 4,
	Error = 5
	}
}

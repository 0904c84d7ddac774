/*
 * Sync states 0 to 2; LocalProjectModified, zero, is the default.
 */
namespace App.SyncStatus
{
	public enum SyncState
	{
	LocalProjectModified = 0,
	LocalFileExists = 1,
	RemoteProjectModified = 2
	}
}

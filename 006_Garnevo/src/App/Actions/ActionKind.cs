/*
 * Names five actions with explicit, non-contiguous integer values running from 3 to 22.
 */
namespace App.Actions
{
	internal enum ActionKind
	{
	Restore = 3,
	Remove = 4,
	Download = 6,
	Share = 8,
	AddToCollection = 22
	}
}

/*
 * Lock states with implicit values: Undefined 0, Unlocked 1 and Locked 2.
 */
namespace LockState;

public enum LockStatus
{
	Undefined,
	Unlocked,
	Locked
}

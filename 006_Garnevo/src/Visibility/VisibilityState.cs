/*
 * Visibility states, with Undefined as the only member, at zero.
 */
namespace Visibility;

internal enum VisibilityState
{
	Undefined = 0
}

/*
 * Flags enum whose only member, None, is the zero value.
 */
namespace Flags;

[System.Flags]
public enum FilterFlags
{
	None = 0
}

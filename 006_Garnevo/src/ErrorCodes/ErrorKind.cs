/*
 * Error kinds, with Error as the only member, explicitly set to 2.
 */
namespace ErrorCodes;

public enum ErrorKind
{
	Error = 2
}

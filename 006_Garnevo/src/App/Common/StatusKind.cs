/*
 * Status enum whose only member, Unknown, is zero and so the default value.
 */
namespace App.Common
{
	internal enum StatusKind
	{
	Unknown = 0
	}
}

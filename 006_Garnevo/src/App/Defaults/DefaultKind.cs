/*
 * Single-member enum: Default is 1, so default(DefaultKind) is an unnamed zero.
 */
namespace App.Defaults
{
	internal enum DefaultKind
	{
	Default = 1
	}
}

/*
 * Text direction enum whose only member, LeftToRight, is zero and so the default.
 */
namespace App.Layout
{
	internal enum TextDirection
	{
	LeftToRight = 0
	}
}

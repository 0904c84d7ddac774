/*
 * Preview kinds: None is zero and the default, and Thumbnail is one.
 */
namespace App.Previews
{
	internal enum PreviewKind
	{
	None = 0,
	Thumbnail = 1
	}
}

/*
 * Link targets numbered 0 to 3; Blank, being zero, is the default.
 */
namespace App.LinkTargets
{
	internal enum LinkTarget
	{
	Blank = 0,
	Self = 1,
	Parent = 2,
	Top = 3
	}
}

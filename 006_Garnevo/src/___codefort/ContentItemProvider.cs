/*
 * Declares ContentItemProvider, an internal ViewModelBase2 subclass that adds no members.
 */
namespace ___codefort
{
	internal class ContentItemProvider : ViewModelBase2
	{
	}
}

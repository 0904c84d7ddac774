/*
 * Element types start at 5, and Comment follows Text = 7, so Comment is 8.
 */
namespace ElementKinds;

internal enum ElementType
{
	Name = 5,
	Text = 7,
	Comment
}

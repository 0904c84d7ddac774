/*
 * Dialog choices with implicit values OK 0, Cancel 1, Yes 2 and No 3, while Retry is set to 5.
 */
namespace Buttons;

internal enum DialogChoice
{
	OK,
	Cancel,
	Yes,
	No,
	Retry = 5
}

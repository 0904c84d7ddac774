/*
 * Notifier contract: ask whether it is visible, read its message, or show a given string.
 */
namespace Messaging;

internal interface INotifier
{
	bool IsVisible();

	string GetMessage();

	void Show(string p0);
}

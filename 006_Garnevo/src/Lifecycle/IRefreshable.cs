/*
 * Refresh contract: Reload takes no argument, and Refresh takes an optional object that defaults
 * to null.
 */
namespace Lifecycle;

internal interface IRefreshable
{
	void Reload();

	void Refresh(object p0 = null);
}

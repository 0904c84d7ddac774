/*
 * Has Begin and End, and Acquire<T>, which returns an ISession for an exclusive flag.
 */
namespace App.Sessions4
{
	internal interface ISessionHandler
	{
	void Begin();
	void End();
	App.Sessions.Core.ISession Acquire<T>(bool exclusive);
	}
}

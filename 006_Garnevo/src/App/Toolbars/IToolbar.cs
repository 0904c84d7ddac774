/*
 * Toolbar that binds to a callback tracker and has Refresh.
 */
namespace App.Toolbars
{
	internal interface IToolbar
	{
		void Bind(CallbackTracking.ICallbackTracker tracker);
		void Refresh();
	}
}

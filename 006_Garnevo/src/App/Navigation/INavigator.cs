/*
 * TryNavigate takes a string target and returns a bool; GoBack and GoForward take no arguments.
 */
namespace App.Navigation
{
	internal interface INavigator
	{
		bool TryNavigate(string target);
		void GoBack();
		void GoForward();
	}
}

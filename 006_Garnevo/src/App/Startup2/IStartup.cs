/*
 * Contract with a single parameterless Start method.
 */
namespace App.Startup2
{
	internal interface IStartup
	{
		void Start();
	}
}

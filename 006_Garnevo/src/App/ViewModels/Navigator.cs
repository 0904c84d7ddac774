using Garnevo.Publisher2.Framework;

namespace App.ViewModels
{
	/// <summary>
	/// Puts a dialog's command bindings into its own binding collection.
	/// </summary>
	internal static class Navigator
	{
		public static void SetCommands(CommandBindingHostBase host)
		{
			host.AddCommandBindings(host.CommandBindings);
		}
	}
}

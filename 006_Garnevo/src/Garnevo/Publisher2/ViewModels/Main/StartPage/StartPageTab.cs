namespace Garnevo.Publisher2.ViewModels.Main.StartPage
{
	/// <summary>
	/// Start page tab
	/// </summary>
	internal enum StartPageTab
	{
		/// <summary>
		/// QuickStart is zero, the tab shown by default.
		/// </summary>
		QuickStart = 0,
		PublCom = 1,
		Information = 2
	}
}

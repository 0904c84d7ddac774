using System;

namespace Garnevo.Publisher2.Logic.PublicationInterop.LoadingState
{
	/// <summary>
	/// Interface for callbacks from HTML JavaScript responses to WPF client
	/// </summary>
	internal interface IHtmlPublicationCallbacks
	{
		/// <summary>
		/// Raised when owner publication is fully loaded
		/// </summary>
		event EventHandler PublicationLoaded;
		/// <summary>
		///  Raised when owner publication colors are computed
		/// </summary>
		event EventHandler<ResultEventArgs<string>> ColorsComputed;
		/// <summary>
		/// Raised when owner publication is navigated to the given page
		/// </summary>
		event EventHandler<ResultEventArgs<string>> BookNavigatedToPage;
	}
}

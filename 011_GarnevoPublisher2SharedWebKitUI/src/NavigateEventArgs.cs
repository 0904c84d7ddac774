using System;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	/// <summary>
	/// Event datas raised when browsing url.
	/// </summary>
	public class NavigateEventArgs : EventArgs {
		/// <summary>
		/// Gets or sets the url to browse.
		/// </summary>
		public string Url { get; set; }

		/// <summary>
		/// Gets or sets a value indicating if the browse is on a link click.
		/// </summary>
		public bool IsLinkClick { get; set; }

		/// <summary>
		/// Gets or sets a value indicating if the event is handled (and so, don't need to continue).
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// Create new event datas.
		/// </summary>
		/// <param name="url">The url to navigate.</param>
		public NavigateEventArgs(string url) {
			// IsLinkClick and Handled start false. A handler sets Handled to true to make the
			// browser cancel that navigation or popup.
			Url = url;
		}
	}
}

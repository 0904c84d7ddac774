using System.Collections.Generic;

namespace Controls {
	/// <summary>
	/// The picker's edited text, its list of choices and its editing mode (ListTextPicker.xaml.cs).
	/// </summary>
	public partial class ListTextPicker {
		private readonly HashSet<string> suspendedHandlers = new HashSet<string>();

		public bool IsEditable { get; set; }

		public IEnumerable<string> ItemsSource { get; set; } = new string[0];

		public string Text { get; set; } = string.Empty;

		/// <summary>
		/// Marks the named handler as suspended until the next commit or revert.
		/// </summary>
		private void SuspendEventHandler(string handlerName) {
			suspendedHandlers.Add(handlerName);
		}
	}
}

using System;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	/// <summary>
	/// Datas for javascript execution event.
	/// </summary>
	public class JsExecutedArgs : EventArgs {
		/// <summary>
		/// Initialize a new arguments for javascript execution event.
		/// </summary>
		/// <param name="code">The javascript code to execute.</param>
		public JsExecutedArgs(string code) {
			// Handlers can read the script before it runs, but the private setter keeps them from
			// replacing it.
			Code = code;
		}

		/// <summary>
		/// Gets the javascript code to execute.
		/// </summary>
		public string Code { get; private set; }
	}
}

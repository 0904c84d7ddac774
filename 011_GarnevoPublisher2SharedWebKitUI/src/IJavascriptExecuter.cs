using System;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	/// <summary>
	/// Represent an executer for Javascript.
	/// </summary>
	public interface IJavascriptExecuter {
		/// <summary>
		/// Execute a javascript.
		/// </summary>
		/// <param name="javascriptCode">the javascript to execute.</param>
		/// <returns>The result of the execution.</returns>
		object ExecuteScript(string javascriptCode);

		/// <summary>
		/// Execute a javascript.
		/// </summary>
		/// <param name="javascriptCode">the javascript to execute.</param>
		void ExecuteScriptAsync(string javascriptCode);

		/// <summary>
		/// The browser is about to execute javascript code.
		/// </summary>
		event EventHandler<JsExecutedArgs> OnBeforeJsExecute;
	}
}

using System;

namespace EditEvents
{
	/// <summary>
	/// Raised when a control leaves its edit mode.
	/// </summary>
	public class EditEndedEventArgs : EventArgs
	{
	}
}

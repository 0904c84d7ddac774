using System;

namespace Messaging3
{
	/// <summary>
	/// Event data that carries a message text.
	/// </summary>
	internal class MessageEventArgs : EventArgs
	{
		public MessageEventArgs(string message)
		{
			Message = message;
		}

		public string Message { get; private set; }
	}
}

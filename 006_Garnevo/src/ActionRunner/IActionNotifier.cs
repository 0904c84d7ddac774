using System;
using ItemEvents;
using Messaging3;

namespace Registry3
{
	/// <summary>
	/// Tells listeners when an action starts and when it is suspended.
	/// </summary>
	internal interface IActionNotifier
	{
		event EventHandler<MessageEventArgs> ActionStarting;
		event EventHandler<ItemEventArgs> ActionSuspended;
	}
}

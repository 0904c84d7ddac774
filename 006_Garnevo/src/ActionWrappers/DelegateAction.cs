using System;
using CommandHandling;
using Timers2;

namespace ActionWrappers
{
	/// <summary>
	/// Command handler that runs a delegate
	/// </summary>
	internal class DelegateAction : ICommandHandler
    {
		private readonly Action<DelayedCancellation> callback;

		private bool enabled;

		public bool IsEnabled()
		{
			// Always reports enabled, and SetEnabled ignores its argument, so a delegate action
			// cannot be switched off.
			return true;
		}

		public void SetEnabled(bool a)
		{
		}

		public DelegateAction(Action<DelayedCancellation> action)
		{
			 callback = action;
		}

		public void Execute(DelayedCancellation a)
		{
			 // The cancellation object is passed straight through to the wrapped delegate.
			 callback(a);
		}
	}
}

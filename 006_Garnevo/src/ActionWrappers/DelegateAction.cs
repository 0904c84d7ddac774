using Timers2;
using CommandHandling;
using System;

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

		// A delegate runs in this process, on the client side.
		public ExecutionSide GetExecutionSide()
		{
			return ExecutionSide.Client;
		}

		public void Execute(DelayedCancellation a)
		{
			 // The cancellation object is passed straight through to the wrapped delegate.
			 callback(a);
		}
	}
}

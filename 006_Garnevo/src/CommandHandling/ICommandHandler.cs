using Timers2;

namespace CommandHandling
{
	/// <summary>
	/// Where an action of the publish packet runs.
	/// </summary>
	internal enum ExecutionSide
	{
		Client,
		Server,
		Both
	}

	/// <summary>
	/// An action that the scheduler queues and runs.
	/// </summary>
	internal interface ICommandHandler
	{
		bool IsEnabled();
		void SetEnabled(bool a);
		void Execute(DelayedCancellation a);
		ExecutionSide GetExecutionSide();
	}
}

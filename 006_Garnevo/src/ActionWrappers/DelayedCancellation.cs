using System.Threading;

namespace Timers2
{
	/// <summary>
	/// Handed to a running action so that it can see whether it was asked to stop.
	/// </summary>
	internal class DelayedCancellation
	{
		private int cancelled;

		public bool IsCancellationRequested()
		{
			return Volatile.Read(ref cancelled) != 0;
		}

		public void Cancel()
		{
			Interlocked.Exchange(ref cancelled, 1);
		}
	}
}

/*
 * Dialog window whose type, on first use, starts one shared timer that calls an empty callback on
 * thread-pool threads.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using App.Presentation;
namespace ProjectScheduler
{
	internal class PollingScheduler : DialogWindowBase
	{
		/// <summary>
		/// Being static, this reference keeps the timer reachable so it is not garbage-collected.
		/// </summary>
		private static Timer pollTimer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PollingScheduler()
		{
			// 232000 ms, or 3 min 52 s, is both the first delay and the repeat period.
			int interval = 232000;
			PollingScheduler.pollTimer = new Timer(PollingScheduler.OnPollTimer, null, interval, interval);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollingScheduler()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnPollTimer(object state)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RunPoll()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CompletePoll()
		{
		}
	}
}

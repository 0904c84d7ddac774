using System.Diagnostics;

namespace Measures
{
	/// <summary>
	/// What the action queue keeps for an action: whether it should run again, and how long it ran.
	/// </summary>
	internal class Measurement
	{
		private readonly Stopwatch watch = new Stopwatch();
		private bool reExecute;

		public Measurement(bool reExecute = true)
		{
			this.reExecute = reExecute;
		}

		public bool ShouldReExecute()
		{
			return reExecute;
		}

		public void SetReExecute(bool a)
		{
			reExecute = a;
		}

		public bool IsRunning()
		{
			return watch.IsRunning;
		}

		public void Start()
		{
			watch.Start();
		}

		public void Stop()
		{
			watch.Stop();
		}

		public void Reset()
		{
			watch.Reset();
		}

		public double GetElapsedSeconds()
		{
			return watch.Elapsed.TotalSeconds;
		}
	}
}

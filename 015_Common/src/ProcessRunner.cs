using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Common
{
	/// <summary>
	/// Starts an executable with redirected output and waits for it for a limited number of
	/// seconds.
	/// </summary>
	public class ProcessRunner
	{
		/// <summary>
		/// Measured in seconds, because Run multiplies the timeout by 1000.
		/// </summary>
		public const int DEFAULT_EXECUTION_TIMEOUT = 10;
		private readonly string m_ExePath;
		private readonly string m_Args;
		private readonly int m_ExecutionTimeout;

		#region TimedOut

		public bool WasTimedOut { get; private set; }

		#endregion

		#region ExitCode

		public int ExitCode { get; private set; }

		#endregion

		#region Out

		/// <summary>
		/// These readers are set only when the process exits in time. After a timeout they keep
		/// their previous value, which is null on the first run.
		/// </summary>
		public StreamReader Out { get; private set; }

		#endregion

		#region Error

		public StreamReader Error { get; private set; }

		#endregion

		public ProcessRunner(string exePath, string args, int timeout = DEFAULT_EXECUTION_TIMEOUT)
		{
			m_ExePath = exePath;
			m_Args = args;
			m_ExecutionTimeout = timeout;
		}

		/// <summary>
		/// Runs process.
		/// </summary>
		/// <param name="processPreparer">Post run process preparer, may be null</param>
		public bool Run(Action<Process> processPreparer = null)
		{
			var possStartInfo = new ProcessStartInfo(m_ExePath, m_Args)
			{
				RedirectStandardError = true, 
				RedirectStandardOutput = true, 
				UseShellExecute = false, 
			};
			var proc = new Process { StartInfo = possStartInfo };

			proc.Start();
			if(processPreparer != null) processPreparer(proc);
			// Output is read while waiting, so a child that writes a lot does not block on a
			// full pipe buffer.
			Task<string> outTask = proc.StandardOutput.ReadToEndAsync();
			Task<string> errTask = proc.StandardError.ReadToEndAsync();
			if(!proc.WaitForExit(m_ExecutionTimeout * 1000))
			{
				// A process that times out is left running and is not killed.
				WasTimedOut = true;
				return false;
			}
			Out = ToReader(outTask.Result, proc.StandardOutput.CurrentEncoding);
			Error = ToReader(errTask.Result, proc.StandardError.CurrentEncoding);
			ExitCode = proc.ExitCode;
			return ExitCode == 0;
		}

		private static StreamReader ToReader(string text, Encoding encoding)
		{
			return new StreamReader(new MemoryStream(encoding.GetBytes(text)), encoding);
		}
	}
}

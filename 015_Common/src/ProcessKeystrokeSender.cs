using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Common
{
    /// <summary>
    /// Posts one keystroke to the process's main window every 50 ms until disposed. It keeps
    /// sending after the window has accepted a key, so the target program has to tolerate repeats.
    /// </summary>
    public class ProcessKeystrokeSender : IDisposable
    {	
		private bool m_SendThreadAlive;
		private readonly Thread m_SendThread;
		private readonly int m_Keystroke;

		//P!Sets Focus to the window. We will use it to bring window to front.
		[DllImport("USER32.DLL", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);		

		//P!Sends a keystroke to a window.
		[DllImport("USER32.DLL", EntryPoint = "PostMessage")]
		public static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

		#region Constructor/Dispose

		public ProcessKeystrokeSender(Process proc, int keystroke)
		{
			m_Keystroke = keystroke;
			m_SendThreadAlive = true;
			//P! Send keystroke in backgroud - we have no proper callback from R2 to know that ResourcesUpdater (automatic resource update process) is ready to accept a keystroke. IN order not to block main thread we send the keystrokes in separate thread.
			m_SendThread = new Thread(sendThreadLoop){IsBackground = true};
		    m_SendThread.Start(proc);
		}

		public void Dispose()
		{
			// Dispose only clears the flag. The loop notices it after at most one more 50 ms
			// sleep, and the thread is never joined.
			if(m_SendThreadAlive)
			{
				m_SendThreadAlive = false;
			}
		}

		#endregion

		#region Thread loop

		private void sendThreadLoop(object state)
		{
			Process proc = (Process)state;
            while (m_SendThreadAlive)
            {
				// Refresh is required because Process caches MainWindowHandle and HasExited.
				// Without it a window that appears later would never be seen.
				proc.Refresh();
                if (!proc.HasExited && proc.MainWindowHandle != IntPtr.Zero)
                {
                    SetForegroundWindow(proc.MainWindowHandle);
                    // 0x0100 is WM_KEYDOWN and wParam carries the virtual key code. No matching
                    // key-up message is sent.
                    PostMessage(proc.MainWindowHandle, 0x0100, m_Keystroke, 0);
				}
				Thread.Sleep(50);
			}
		}

		#endregion
    }
}

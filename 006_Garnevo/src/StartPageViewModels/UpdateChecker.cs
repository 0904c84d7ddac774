using System;
using System.Threading;

namespace Garnevo.Publisher2.ViewModels.Main.Updater
{
    /// <summary>
    /// What the update checks of the program share: whether one runs and when the last ended.
    /// </summary>
    internal class UpdateCheckerState
    {
        public bool IsRunning { get; set; }

        public DateTime? LastCheck { get; set; }
    }

    /// <summary>
    /// Stand-in for the update check: the product's update server is not part of this build, so
    /// the check on its background thread has nothing to ask and finds no update. It keeps one
    /// check at a time per state and records when it ended.
    /// </summary>
    internal static class UpdateChecker
    {
        public static void StartBgThread(UpdateCheckerState state)
        {
            lock (state)
            {
                if (state.IsRunning)
                    return;
                state.IsRunning = true;
            }
            new Thread(() =>
            {
                lock (state)
                {
                    state.LastCheck = DateTime.Now;
                    state.IsRunning = false;
                }
            }) { IsBackground = true, Name = "UpdateChecker" }.Start();
        }
    }
}

/*
 * Progress worker that holds the current progress info and a cancellation flag in plain settable
 * properties. Its constructor sets the folder path to an empty string. ReportOperationProgress
 * takes a percentage and a user state.
 */
using System;
namespace ___codefort
{
    internal partial class ProgressReporter : ProgressWorkerBase
    {
        public ProgressInfo CurrentProgressInfo
        {
            get
            {
                return currentProgressInfo;
            }
            set
            {
                currentProgressInfo = value;
            }
        }
        /// <summary>
        /// Plain auto-style flag: setting it only stores the value, and no event is raised.
        /// </summary>
        public bool CancellationPending
        {
            get
            {
                return cancellationPending;
            }
            set
            {
                cancellationPending = value;
            }
        }
        public ProgressReporter()
        {
            // Starts as empty rather than null, so string operations on folderPath do not throw
            // before it is assigned.
            folderPath = String.Empty;
        }
        public void ReportOperationProgress(double progressPercentage, object userState)
        {
        }
        private ProgressInfo currentProgressInfo;
        private bool cancellationPending;
        private string folderPath;
    }
}

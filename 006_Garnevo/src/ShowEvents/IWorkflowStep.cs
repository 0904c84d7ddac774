/*
 * A startable step with an object state. It handles errors and reports progress as a double
 * together with a state.
 */
using System;

namespace ShowEvents
{
    public interface IWorkflowStep
    {
        bool IsRunning();

        object GetState();

        void SetState(object state);

        void HandleError(Exception error);

        void Start();

        void ReportProgress(double progress, object state);
    }
}

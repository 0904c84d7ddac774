/*
 * A disposable progress scope that reports values and returns the next or previous tracker.
 */
using System;
using Garnevo.Shared.SessionManagement.DAL.Progress;
using Scoping4;

namespace ProgressTracking2
{
    public interface IProgressTracker : IScope, IDisposable
    {
        void Report(ProgressValue value);

        IProgressTracker Next();

        IProgressTracker Previous();
    }
}

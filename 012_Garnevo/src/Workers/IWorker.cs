/*
 * Worker contract: start with a result, fail with an exception, stop, and report progress
 * percentages.
 */
using System;

namespace Workers
{
    public interface IWorker
    {
        bool IsEnabled { get; }
        object Result { get; }
        void Start(object newResult);
        void Fail(Exception error);
        void Stop();
        void ReportProgress(double percetange, object userState);
    }
}

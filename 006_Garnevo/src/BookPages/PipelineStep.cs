using System.Collections.Generic;
using Hosting3;

namespace BookPages
{
    /// <summary>
    /// A step of a publishing pipeline: it runs, names the sections it puts out, and hears of
    /// changes and failures.
    /// </summary>
    internal abstract class PipelineStep
    {
        protected abstract IEnumerable<BookSection> GetOutputs();

        protected abstract void Execute();

        /// <summary>
        /// Runs the step (IProjectCommands.SetOptions runs the portal step).
        /// </summary>
        public void Run()
        {
            Execute();
        }

        protected virtual void OnChanged(BookPageHandlerBase handler, object state)
        {
        }

        protected virtual void OnFailed(ErrorArgs error)
        {
        }
    }
}

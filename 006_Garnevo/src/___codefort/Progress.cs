using System;
using System.Collections.Generic;
using System.Linq;

namespace ___codefort
{
    /// <summary>
    /// One step of an operation; its weight is its share of the operation's whole progress.
    /// </summary>
    internal class ProgressStep
    {
        public ProgressStep(double weight)
        {
            if (weight < 0)
                throw new ArgumentOutOfRangeException("weight");
            Weight = weight;
        }

        public double Weight { get; private set; }
    }

    /// <summary>
    /// A step under the name some operations use.
    /// </summary>
    internal class ProgressCounter : ProgressStep
    {
        public ProgressCounter(double weight)
            : base(weight)
        {
        }
    }

    /// <summary>
    /// Where a step lies within its operation, in percent of the whole: it starts at Start() and ends
    /// at Complete(); At(fraction) is a point in between.
    /// </summary>
    internal class ProgressInfo
    {
        private readonly double start;
        private readonly double end;

        public ProgressInfo(double start, double end)
        {
            this.start = start;
            this.end = end;
        }

        public double Start()
        {
            return start;
        }

        public double Complete()
        {
            return end;
        }

        public double At(double fraction)
        {
            return start + (end - start) * Math.Max(0d, Math.Min(1d, fraction));
        }

        public double GetStartState()
        {
            return Start();
        }

        public double GetEndState()
        {
            return Complete();
        }

        public double __ne642ee2416b33861a7c4f76a()
        {
            return Start();
        }

        public double __n8f21f607a4a7e8c8847be725()
        {
            return Complete();
        }
    }

    /// <summary>
    /// The steps of one run of an operation, in the order they were added; each step's share is its
    /// weight over the sum of all weights.
    /// </summary>
    internal class ProgressManager
    {
        private readonly List<ProgressStep> steps = new List<ProgressStep>();

        public IEnumerable<ProgressStep> Steps
        {
            get { return steps; }
        }

        public void Add(ProgressStep step)
        {
            if (step == null)
                throw new ArgumentNullException("step");
            steps.Add(step);
        }

        public void AddStep(ProgressStep step)
        {
            Add(step);
        }

        public void AddOperationProgress(ProgressStep step)
        {
            Add(step);
        }

        public void __ne865c830494e4e00dd36b5f2(ProgressStep step)
        {
            Add(step);
        }

        public ProgressInfo GetProgressInfo(ProgressStep step)
        {
            int index = steps.IndexOf(step);
            if (index < 0)
                throw new InvalidOperationException("The step was not added to this operation.");
            double total = steps.Sum(s => s.Weight);
            if (total <= 0)
                return new ProgressInfo(0d, 100d);
            double before = steps.Take(index).Sum(s => s.Weight);
            return new ProgressInfo(before * 100d / total, (before + step.Weight) * 100d / total);
        }
    }

    /// <summary>
    /// Something that reports the progress of work it does for others.
    /// </summary>
    internal abstract class ProgressWorkerBase
    {
        // Book's page operations report each step done of the total; a worker that shows
        // progress overrides this.
        public virtual void ReportProgress(int current, int total)
        {
        }
    }

    /// <summary>
    /// Hands the progress it is told on to a callback (a progress view model).
    /// </summary>
    internal class ProgressCallback : ProgressWorkerBase
    {
        private readonly Action<int, int> report;

        public ProgressCallback(Action<int, int> report)
        {
            this.report = report;
        }

        public override void ReportProgress(int current, int total)
        {
            report(current, total);
        }
    }

    /// <summary>
    /// Holds the progress steps of a task that is run piece by piece.
    /// </summary>
    internal abstract class ProgressTaskBaseHolder
    {
        protected ProgressManager dzA;

        public ProgressManager ProgressManager
        {
            get { return dzA; }
        }
    }
}

/*
 * Detects late timer ticks. Each tick counts the whole intervals passed since the last recorded
 * sample, adds every interval beyond the first to a running period, and records a new sample. Once
 * period exceeds the threshold, the label is set, ThresholdExceeded is raised on a separate task
 * and the timer is stopped. Start must run first, since it resets the counts, seeds the queue and
 * creates the timer. The timer's Elapsed callback runs on a thread-pool thread, so these fields
 * are shared with the caller's thread.
 */
namespace Metrics {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Linq;
    using System.Timers;

    public class ThroughputMeter: IDisposable
    {
        #region Fields
        /// <summary>
        /// Timer period in milliseconds, and also the divisor that turns a gap between samples into
        /// a count of whole intervals.
        /// </summary>
        private readonly int interval;
        private readonly Queue<Tuple<DateTime, long>> samples;
        /// <summary>
        /// Used twice: period must go above it to raise the event, and it also caps how many
        /// samples the queue keeps.
        /// </summary>
        private readonly int threshold;

        private System.Timers.Timer timer;

        private long total;
        private string label;
        private long period;
        #endregion

        #region Methods

        #region Constructor
        public ThroughputMeter(int a = 1000, int b = 5)
        {
            this.interval = a;
            this.threshold = b;
            this.samples = new Queue<Tuple<DateTime, long>>();
        }
        #endregion

        #region Public Properties
        public long Total
        {
            [DebuggerStepThrough]
            get { return this.total; }
            [DebuggerStepThrough]
            private set { this.total = value; }
        }

        public string Label
        {
            [DebuggerStepThrough]
            get { return this.label; }
            [DebuggerStepThrough]
            private set { this.label = value; }
        }

        public bool IsRunning
        {
            [DebuggerStepThrough]
            get { return null != this.timer && this.timer.Enabled; }
        }

        public long Period
        {
            [DebuggerStepThrough]
            get { return this.period; }
            [DebuggerStepThrough]
            set { this.period = value; }
        }

        public event EventHandler ThresholdExceeded;

        #endregion

        #region Public methods - Functions

        /// <summary>Starts this instance.</summary>
        [DebuggerStepThrough]
        public void Start()
        {
				try
				{
        			    this.total = 0;
        			    this.period = 0;
        			    this.label = $"Missing call from Dispatcher: {this.period}";
        			
        			    this.samples.Clear();
        			    // Seeding a sample gives the first tick a start time to measure from. With
        			    // an empty queue, the gap would be taken as zero.
        			    this.samples.Enqueue(Tuple.Create(DateTime.UtcNow, this.period));
        			    this.timer = new System.Timers.Timer();
        			    this.timer.Elapsed += this.OnTimerElapsed;
        			    this.timer.Interval = this.interval;
        			    this.timer.Start();
				}
				catch (Exception exception)
				{
					Console.WriteLine(exception.StackTrace);
				}
			}

        /// <summary>Stops this instance.</summary>
        [DebuggerStepThrough]
        public void Stop()
        {
            if (null != this.timer)
            {
                if (this.timer.Enabled)
                {
                    this.timer.Stop();
                }
            }
        }

        [DebuggerStepThrough]
        void CheckForMissedTicks()
        {
            // Only intervals beyond the first count as missed. With a 1000 ms interval, a tick
            // 3500 ms after the last sample gives total 3 and adds 2. With threshold 5, a third
            // such tick brings period to 6 and fires.
            if ((this.period += Math.Max(0L, this.total - 1)) > this.threshold)
            {
                this.label = $"Missing call from Dispatcher: {this.period}.";
                var handler = this.ThresholdExceeded;
                if (handler != null)
                {
                    // The handler runs on a task, so the timer callback does not wait for
                    // subscribers to finish.
                    Task.Factory.StartNew(() => handler(this, EventArgs.Empty));
                }
                Stop();
            }
            RecordSample(this.period);
        }

        [DebuggerStepThrough]
        void RecordSample(long a)
        {
            this.samples.Enqueue(Tuple.Create(DateTime.UtcNow, a));
            // Drops the oldest samples so no more than threshold remain; only the newest sample's
            // timestamp is ever read.
            while (this.samples.Count > this.threshold)
            {
                this.samples.Dequeue();
            }
        }

        [DebuggerStepThrough]
        public void Dispose()
        {
            {
                if (null != this.timer)
                {
                    this.timer.Stop();
                    this.timer.Dispose();
                }
            }
            this.total = 0;
            this.label = null;
            this.period = 0;
            this.samples.Clear();
        }
        #endregion

        #region Private Methods and Functions
        [DebuggerStepThrough]
        void OnTimerElapsed(object a, ElapsedEventArgs b)
        {
            var now = DateTime.UtcNow;
            var last = this.samples.Count > 0 ? this.samples.Last().Item1 : now;
            // Integer truncation: a gap just under one interval counts as 0, which adds nothing
            // to period in the check.
            this.total = (long)((now - last).TotalMilliseconds / this.interval);
            CheckForMissedTicks();
        }
        #endregion
    #endregion
}
}

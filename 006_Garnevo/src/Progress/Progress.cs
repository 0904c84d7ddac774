/*
 * Carries a point-in-time view of a transfer: its rate, bytes done and total, and elapsed and
 * remaining time, all fixed by the constructor. It also holds a status that SetStatus can replace
 * later. StatusInfo pairs an ObjectHandle with an optional description.
 */
namespace Progress
{
    internal class ProgressSnapshot
    {
        /// <summary>
        /// Kept as a field with get and set methods, so status is the only snapshot value that can
        /// change after construction.
        /// </summary>
        private Reporting.StatusInfo status;

        public float Rate { get; private set; }

        public long BytesDone { get; private set; }

        public long TotalBytes { get; private set; }

        public System.TimeSpan TimeElapsed { get; private set; }

        public System.TimeSpan TimeRemaining { get; private set; }

        public Reporting.StatusInfo GetStatus()
        {
            return status;
        }

        public void SetStatus(Reporting.StatusInfo value)
        {
            status = value;
        }

        public ProgressSnapshot(float rate, long bytesDone, long totalBytes, System.TimeSpan timeElapsed, System.TimeSpan timeRemaining, Reporting.StatusInfo status)
        {
            this.Rate = rate;
            this.BytesDone = bytesDone;
            this.TotalBytes = totalBytes;
            this.TimeElapsed = timeElapsed;
            this.TimeRemaining = timeRemaining;
            this.status = status;
        }
    }
}

namespace Reporting
{
    using System.Runtime.Remoting;

    internal class StatusInfo
    {
        public StatusInfo(ObjectHandle type)
        {
            this.Type = type;
        }

        public StatusInfo(ObjectHandle type, string description)
        {
            this.Type = type;
            this.Description = description;
        }

        public ObjectHandle Type { get; protected set; }

        public string Description { get; set; }
    }
}

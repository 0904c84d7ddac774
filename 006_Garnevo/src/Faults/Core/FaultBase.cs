/*
 * Defines an exception hierarchy, a timer-driven scheduler and a folder node that holds three
 * settings objects. FaultBase extends ApplicationException with a typed summary, a
 * file-enumeration context and a recoverable flag, each held in a field behind a plain read/write
 * method pair. DetailedFault adds detail text and a fatal flag in the same way. PageScheduler
 * starts one shared repeating timer the first time the class is used, and can compute the whole
 * seconds left until an alert time. DevicePlatform lets other code read its three values but lets
 * only itself replace them.
 */
using App.Elements;
using AttributeWriting;
using AttributeModels;
using Diagnostics.Contracts;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Timers;
using FileEnumeration;
using Faults.Core;

namespace Faults.Core
{
    /// <summary>
    /// Type is virtual, so a subclass can supply the text that BuildSummary appends to the message.
    /// </summary>
    internal abstract class FaultBase : ApplicationException, ITypedItem
    {
        /// <summary>
        /// No constructor sets these fields, so they stay null and false until AssignContext or
        /// WriteRecoverable is called.
        /// </summary>
        private FileEnumerationResult context;
        private bool recoverable;

        public virtual string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public virtual string BuildSummary()
        {
            // C# string concatenation treats a null operand as empty, so the base Type yields just
            // the message. A subclass returning "IO" with the message "Read failed" gives "Read
            // failedIO", with no separator.
            return this.Message + Type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FaultBase(string message)
          : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FaultBase(string message, Exception innerException)
          : base(message, innerException)
        {
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileEnumerationResult RetrieveContext()
        {
            return this.context;
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignContext(FileEnumerationResult value)
        {
            this.context = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static int ParseCode(string code)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool ReadRecoverable()
        {
            return this.recoverable;
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteRecoverable(bool value)
        {
            this.recoverable = value;
        }
    }
}

namespace Faults.Messages
{
    /// <summary>
    /// Only a message-only constructor exists, so a DetailedFault never carries an inner exception.
    /// Its detail text and fatal flag start as null and false and must be written after
    /// construction.
    /// </summary>
    internal class DetailedFault : FaultBase
    {
        private string detailText;
        private bool fatal;

        public DetailedFault(string message)
          : base(message)
        {
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadDetailText()
        {
            return this.detailText;
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteDetailText(string value)
        {
            this.detailText = value;
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadFatal()
        {
            return this.fatal;
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteFatal(bool value)
        {
            this.fatal = value;
        }
    }
}

namespace Pages.Scheduling
{
    internal class PageScheduler : AttributeWriterBase
    {
        /// <summary>
        /// The field is static, so one timer is shared by every PageScheduler instance, and the
        /// field keeps that timer reachable.
        /// </summary>
        private static System.Timers.Timer refreshTimer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetAttributeName()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteAttributes(IList<AttributeNode> attributes, object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DateTime? FindPayAlert()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Tuple<int, int> GetRemainingTime(DateTime alertTime)
        {
            // Subtracting DateTime.Now gives a TimeSpan, which is then floored to whole seconds.
            // An alert 90.7 s ahead yields 90, and one 0.3 s past yields -1, so callers see
            // negative values once the alert time has passed.
            return new Tuple<int, int>((int)Math.Floor((alertTime - DateTime.Now).TotalSeconds), 202);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PageScheduler()
        {
            // 202000 milliseconds is 202 seconds. AutoReset defaults to true, so Elapsed fires at
            // every interval and not just once.
            refreshTimer = new System.Timers.Timer(202000d);
            refreshTimer.Enabled = true;
            // The handler is attached after the timer is enabled, but the first Elapsed comes only
            // after a full interval. Elapsed is raised on a thread-pool thread, not on the thread
            // that started the timer.
            refreshTimer.Elapsed += new ElapsedEventHandler(PageScheduler.OnRefreshTimerElapsed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageScheduler()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnRefreshTimerElapsed(object sender, ElapsedEventArgs e)
        {
        }
    }
}

namespace Devices.Targets
{
    /// <summary>
    /// The setters are private, so only code inside this class can replace Flash, Mobile and
    /// Common.
    /// </summary>
    internal class DevicePlatform : Folders.FolderNode
    {
        private global::DomainSettings flash;
        private ElementWrapper mobile;
        private global::CommonSection common;

        public global::DomainSettings Flash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.flash;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.flash = value;
            }
        }

        public ElementWrapper Mobile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.mobile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.mobile = value;
            }
        }

        public global::CommonSection Common
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.common;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.common = value;
            }
        }
    }
}

/*
 * Adds a title and a Changed event to SequenceBase, so subclasses can tell listeners that the
 * sequence content changed.
 */
using System;
using System.Runtime.CompilerServices;
using ConfigModel;
using Sequences;

namespace Notifications7
{
    internal abstract class NotifyingBase : SequenceBase
    {

        public string ReadTitle()
        {
            return this.title;
        }

        public void WriteTitle(string Value)
        {
            this.title = Value;
        }

        public event EventHandler<EventArgs> Changed;

        private string title;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnChanged(EventArgs v)
        {
            // The handler is copied to a local first, so a handler removed after the null check
            // cannot cause a null invocation.
            EventHandler<EventArgs> SampleEvent = this.Changed;
            if (SampleEvent != null)
            {
                SampleEvent(this, v);
            }
        }

        public NotifyingBase()
        {
        }
    }
}

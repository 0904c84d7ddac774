/*
 * Pairs an event sender with its EventArgs: the internal constructor sets both, and public getter
 * and setter methods read or replace each one independently.
 */
using System.Runtime.CompilerServices;

namespace EventSupport
{
    using System;
    using System.Windows;

    public class EventRelay
    {
        object sender;
        EventArgs args;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetSender()
        {
            return sender;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSender(object value)
        {
            sender = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventArgs GetArgs()
        {
            return args;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetArgs(EventArgs value)
        {
            args = value;
        }

        /// <summary>
        /// No null checks are made, so a null sender or null args is stored and later returned as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EventRelay(object sender, System.EventArgs args)
        {
            this.sender = sender;
            this.args = args;
        }
    }
}

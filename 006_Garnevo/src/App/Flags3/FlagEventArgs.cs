/*
 * Event data carrying a single boolean, fixed at construction in the readonly Enabled field.
 */
using System;
using System.Windows.Interop;

namespace App.Flags3
{
    internal class FlagEventArgs : System.EventArgs
    {

        public readonly bool Enabled;

        public FlagEventArgs(bool enabled)
        {
            this.Enabled = enabled;
        }
    }

}

/*
 * Event data carrying text messages keyed by integer.
 */
using System;
using System.Collections.Generic;

namespace ProgressEvents
{
  public class TextEventArgs : EventArgs
  {
    public Dictionary<int, string> Messages;
  }
}

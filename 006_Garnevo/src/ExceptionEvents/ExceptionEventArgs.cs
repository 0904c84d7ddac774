/*
 * Carries an exception to event handlers with a flag marking it fatal.
 */
using System;
#region Using Directives
#endregion
namespace ExceptionEvents
{
  public class ExceptionEventArgs : EventArgs
  {
    public Exception Error;
    public bool IsFatal;

    public ExceptionEventArgs(Exception ex)
    {
      this.Error = ex;
      this.IsFatal = false;
      // Only UnauthorizedAccessException is fatal; other types, including null, are not.
      if (this.Error is UnauthorizedAccessException)
        this.IsFatal = true;
      else
        this.IsFatal = false;
    }
  }
}

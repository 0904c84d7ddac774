/*
 * Extends IScriptBridge with a disposable tracker whose CanExecuteCalls flag announces its changes
 * through an event, and which raises SessionEventArgs events when a callback is raised or goes
 * unhandled; Reset takes no arguments.
 */
using App.Sessions.Events;
namespace CallbackTracking
{
  using System;

  internal interface ICallbackTracker : IScriptBridge, IDisposable
  {
    #region Properties

    bool CanExecuteCalls { get; }

    #endregion

    #region Events

    event EventHandler CanExecuteCallsChanged;
    event EventHandler<SessionEventArgs> CallbackRaised;
    event EventHandler<SessionEventArgs> UnhandledCallback;

    #endregion

    #region Methods

    void Reset();

    #endregion
  }
}

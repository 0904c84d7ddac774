/*
 * Disposable contract for scheduling command handlers one at a time or as a batch, checking and
 * removing them, and setting a predicate over EventArgs that filters events.
 */
using CommandHandling;
namespace ActionScheduling
{
  using System;
  using System.Collections.Generic;

  internal interface IActionScheduler : IDisposable
  {
    #region Methods

    void SetEventFilter(Predicate<EventArgs> eventsFilter);
    void ScheduleAction(ICommandHandler action);
    void UnscheduleAction(ICommandHandler action);
    bool IsScheduled(ICommandHandler action);
    void ScheduleActions(IEnumerable<ICommandHandler> actions);

    #endregion
  }
}

/*
 * Workflow state contract that hands out four IActionQueue instances, for the main, completed,
 * failed and skipped actions, runs an ExportItem as a step returning an IPublicationJob, records
 * state transitions and keyed notes as strings, and can be reset.
 */
namespace Workflow
{
  using ActionQueues;
  using Ordering;
  using ProjectModels;
  using Publishing;

  internal interface IWorkflowState
  {
    #region Methods

    IActionQueue GetActionQueue();
    IActionQueue GetCompletedActions();
    IActionQueue GetFailedActions();
    IActionQueue GetSkippedActions();
    ISwappable GetStatus();
    IPublicationJob RunStep(ExportItem item);
    void RecordTransition(string fromState, string toState);
    void RecordNote(string key, string note);
    void Reset();

    #endregion
  }
}

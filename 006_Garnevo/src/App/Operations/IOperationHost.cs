/*
 * Exposes an operation queue, a progress subscriber, a ProjectAction status and a SyncContextState
 * result; SetResult takes the same type that ResultInfo returns, and NewOperationStarted carries
 * OperationEventArgs.
 */
using System;
using App.Notifications;

namespace App.Operations
{
internal interface IOperationHost
{
	event System.EventHandler<OperationEventArgs> NewOperationStarted;
    DialogOptions.IExecutableTask OperationQueue { get; }
    EventSubscriptions.WeakEventSubscriber Progress { get; }
    App.ProjectActions.ProjectAction Status { get; }
    App.Threading2.SyncContextState ResultInfo { get; }
    void SetResult(App.Threading2.SyncContextState state);
}
}

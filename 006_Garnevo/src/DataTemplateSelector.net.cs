/*
 * A behavior that turns a reflected event into a delegate routed to its own private handler, which
 * returns early while no DependencyObject is associated.
 */
#region

using System;
using System.Reflection;
using System.Windows;

#endregion

internal sealed class AttachedEventBehavior {
    private DependencyObject associatedObject;

    public DependencyObject GetAssociatedObject() => associatedObject;

    public void SetAssociatedObject(DependencyObject value) => associatedObject = value;

    public Delegate CreateEventHandler(EventInfo eventInfo) {
        MethodInfo handler = GetType().GetMethod(
            nameof(OnEventRaised),
            BindingFlags.Instance | BindingFlags.NonPublic);

        // CreateDelegate binds the handler to this instance and throws ArgumentException if
        // OnEventRaised's signature cannot bind to the event's handler type.
        return Delegate.CreateDelegate(
            eventInfo.EventHandlerType,
            this,
            handler
        );
    }

    // ReSharper disable once UnusedMember.Local
    private void OnEventRaised(object sender, EventArgs e) {
        if (associatedObject == null) {
            return;
        }
    }

    public AttachedEventBehavior() {
    }
}

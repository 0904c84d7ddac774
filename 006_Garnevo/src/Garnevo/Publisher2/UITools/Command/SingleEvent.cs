using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Garnevo.Publisher2.UITools.Command
{
    /// <summary>
    /// Behavior that runs a command when its element raises the event named by EventName.
    /// </summary>
    public class SingleEvent : Behavior<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(SingleEvent));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(SingleEvent));

        private string eventName;
        private EventInfo subscribedEvent;
        private Delegate handler;

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Changing the name moves the subscription to the new event.
        /// </summary>
        public string EventName
        {
            get { return eventName; }
            set
            {
                Unsubscribe();
                eventName = value;
                Subscribe();
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            Subscribe();
        }

        protected override void OnDetaching()
        {
            Unsubscribe();
            base.OnDetaching();
        }

        private void Subscribe()
        {
            if (AssociatedObject == null || string.IsNullOrEmpty(eventName))
                return;
            subscribedEvent = AssociatedObject.GetType().GetEvent(eventName);
            if (subscribedEvent == null)
                return;
            handler = Delegate.CreateDelegate(subscribedEvent.EventHandlerType, this, typeof(SingleEvent).GetMethod("OnEvent", BindingFlags.Instance | BindingFlags.NonPublic));
            subscribedEvent.AddEventHandler(AssociatedObject, handler);
        }

        private void Unsubscribe()
        {
            if (subscribedEvent != null && AssociatedObject != null)
                subscribedEvent.RemoveEventHandler(AssociatedObject, handler);
            subscribedEvent = null;
            handler = null;
        }

        private void OnEvent(object sender, EventArgs e)
        {
            ICommand command = Command;
            if (command != null && command.CanExecute(CommandParameter))
                command.Execute(CommandParameter);
        }
    }
}

/*
 * Defines a Freezable that carries three dependency properties: a string Event that defaults to
 * empty, an ICommand Command that defaults to null, and TargetDataContext, which reuses the
 * framework DataContext property. The static constructor registers them before any instance is
 * made. The CLR wrappers go through GetValue and SetValue, and a private field holds a Delegate.
 */
using System.Runtime.CompilerServices;

namespace Behaviors4
{
    using System;
    using System.Reflection;
    using System.Windows;
    using EventSupport;
    using System.Windows.Input;

    public class EventCommandBinding : System.Windows.Freezable
    {
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty EventProperty;
        public static readonly DependencyProperty TargetDataContextProperty;
        private Delegate handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EventCommandBinding()
        {
            EventProperty = DependencyProperty.Register("Event", typeof(string), typeof(EventCommandBinding), new UIPropertyMetadata(string.Empty));
            // The cast to PropertyChangedCallback picks the UIPropertyMetadata overload that takes
            // a callback, since a bare null would also match the default-value overload and not
            // compile; the default value therefore stays null.
            CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(EventCommandBinding), new UIPropertyMetadata((PropertyChangedCallback) null));
            // AddOwner shares the existing DataContext identifier with this type instead of
            // registering a new one, and gives it separate metadata here; the cast again selects
            // the callback overload.
            TargetDataContextProperty = FrameworkElement.DataContextProperty.AddOwner(typeof(EventCommandBinding), new FrameworkPropertyMetadata((PropertyChangedCallback) null));
        }

        public ICommand Command
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ICommand) this.GetValue(CommandProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(CommandProperty, value);
            }
        }

        public string Event
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string) this.GetValue(EventProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(EventProperty, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnCommandChanged(object target)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnEventChanged(object target)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Delegate CreateHandler(EventInfo eventInfo)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEventRaised(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Freezable requires this override; cloning calls it to get a blank instance and then
        /// copies the property values into that instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Freezable CreateInstanceCore()
        {
            return new EventCommandBinding();
        }
    }
}

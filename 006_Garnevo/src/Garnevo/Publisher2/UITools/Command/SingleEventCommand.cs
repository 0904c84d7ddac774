/*
 * Attached properties that wire an element's event to an ICommand through a SingleEvent behavior
 * from System.Windows.Interactivity. Setting Event runs OnEventChanged, which rebuilds the
 * behavior, binds its Command and CommandParameter one-way to this element's attached values, and
 * then names the event to listen for. Command and CommandParameter have no change callbacks, so
 * they take effect only through those bindings once Event has changed. The static constructor
 * registers all three properties under names fetched from Bootstrapper.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interactivity;
using Runtime2;

namespace Garnevo.Publisher2.UITools.Command {
    public static class SingleEventCommand {
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty EventProperty;
        public static readonly DependencyProperty CommandParameterProperty;

        public static ICommand GetCommand(DependencyObject d) {
            return (ICommand)d?.GetValue(CommandProperty);
        }

        public static void SetCommand(DependencyObject d, ICommand value) {
            d?.SetValue(CommandProperty, value);
        }

        public static string GetEvent(DependencyObject d) {
            return (string)d?.GetValue(EventProperty);
        }

        public static void SetEvent(DependencyObject d, string value) {
            d?.SetValue(EventProperty, value);
        }

        private static void OnEventChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            string eventName;

            var behaviors = Interaction.GetBehaviors(d);

            // This removes every behavior already on the element, not only an earlier SingleEvent,
            // so repeated Event changes leave one SingleEvent.
            behaviors.Clear();

            // Any ButtonBase subclass listens to Click whatever Event holds; for example, a Button
            // with Event set to MouseEnter still gets Click.
            if (typeof(ButtonBase).IsAssignableFrom(d.GetType())) {
                eventName = "Click";
            } else {
                eventName = GetEvent(d);
            }

            var singleEventCommand = new SingleEvent();
            behaviors.Add(singleEventCommand);

            BindingOperations.SetBinding(singleEventCommand, SingleEvent.CommandProperty, new Binding {
                Path = new PropertyPath(CommandProperty),
                Source = d,
                Mode = BindingMode.OneWay
            });

            BindingOperations.SetBinding(singleEventCommand, SingleEvent.CommandParameterProperty, new Binding {
                Path = new PropertyPath(CommandParameterProperty),
                Source = d,
                Mode = BindingMode.OneWay
            });

            singleEventCommand.EventName = eventName;
        }

        public static object GetCommandParameter(DependencyObject obj) {
            // Unlike GetCommand, there is no null-conditional here, so a null obj throws
            // NullReferenceException.
            return obj.GetValue(CommandParameterProperty);
        }

        public static void SetCommandParameter(DependencyObject obj, object value) {
            obj.SetValue(CommandParameterProperty, value);
        }

        static SingleEventCommand() {
            // This must run before the GetResource calls below, which supply the registered
            // property names.
            Bootstrapper.Initialize();

            CommandProperty = DependencyProperty.RegisterAttached(
                Bootstrapper.GetResource(106068),
                typeof(ICommand),
                typeof(SingleEventCommand),
                new FrameworkPropertyMetadata((object)null)
            );

            // The default is string.Empty, and the callback runs only when the value actually
            // changes, so an element that never sets Event gets no behavior.
            EventProperty = DependencyProperty.RegisterAttached(
                Bootstrapper.GetResource(429892),
                typeof(string),
                typeof(SingleEventCommand),
                new FrameworkPropertyMetadata(string.Empty, OnEventChanged)
            );

            CommandParameterProperty = DependencyProperty.RegisterAttached(
                Bootstrapper.GetResource(106116),
                typeof(object),
                typeof(SingleEventCommand),
                new UIPropertyMetadata((PropertyChangedCallback)null)
            );
        }
    }
}

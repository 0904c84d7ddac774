/*
 * A combo box item that implements ICommandSource and registers Command, CommandParameter and
 * CommandTarget as dependency properties on its type, each defaulting to null. When the Command
 * dependency property changes, its callback asks WPF to coerce IsEnabled again on that item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Controls.CommandItems
{
    internal class CommandComboItem : ComboBoxItem, ICommandSource
    {
        /// <summary>
        /// Registered in the static constructor with a changed callback, unlike the parameter and
        /// target properties.
        /// </summary>
        public static readonly DependencyProperty CommandProperty;

        public static readonly DependencyProperty CommandParameterProperty;

        public static readonly DependencyProperty CommandTargetProperty;

        public ICommand Command
        {
            get; set;
        }

        public object CommandParameter
        {
            get;
            set;
        }

        public IInputElement CommandTarget
        {
            get;
            set;
        }

        private static void HandleCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // CoerceValue reruns the coercion of IsEnabled without setting a local value, so the
            // enabled state is recomputed after each Command change.
            d.CoerceValue(IsEnabledProperty);
        }

        private void UpdateCanExecute(ICommand oldCommand, ICommand newCommand)
        {
        }

        private void UpdateCanExecuteParameter(ICommand oldCommand, ICommand newCommand)
        {
        }

        private void UpdateCanExecuteTarget(ICommand oldCommand, ICommand newCommand)
        {
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
        }

        public CommandComboItem()
        {
        }

        /// <summary>
        /// Runs once before the type is first used; the readonly fields have no initializers and
        /// get their values only here.
        /// </summary>
        static CommandComboItem()
        {
            CommandComboItem.CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(CommandComboItem), new PropertyMetadata(null));
            CommandComboItem.CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(CommandComboItem), new PropertyMetadata(null));
            // Only Command has a changed callback, so changing the parameter or target does not
            // trigger any coercion from this code.
            CommandComboItem.CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(CommandComboItem), new PropertyMetadata(null, new PropertyChangedCallback(CommandComboItem.HandleCommandChanged)));
        }
    }
}

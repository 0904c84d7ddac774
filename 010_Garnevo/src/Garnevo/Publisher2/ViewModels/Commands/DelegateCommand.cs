/*
 * Wraps delegates as a WPF ICommand, with an optional predicate deciding whether it can run.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Garnevo.Publisher2.ViewModels.Commands
{
    internal class DelegateCommand : ICommand
    {
        readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;
        public static object Empty;

        public DelegateCommand(Action<object> execute) { _execute = execute; }
        public DelegateCommand(Action<object> execute, Predicate<object> canExecute) { _execute = execute; _canExecute = canExecute; }

        /// <summary>
        /// With no predicate the command is always executable.
        /// </summary>
        [DebuggerStepThrough]
        public bool CanExecute(object parameter) { return _canExecute == null || _canExecute(parameter); }

        /// <summary>
        /// WPF raises RequerySuggested itself, so no code here raises this event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter) { if (_execute != null) _execute(parameter); }

        /// <summary>
        /// Builds the shared Empty instance once; it does nothing when run and is always
        /// executable.
        /// </summary>
        static DelegateCommand() {
            Action<object> doNothing = (object param) => { return; };
            Empty = new DelegateCommand(doNothing);
        }

    }

}

/*
 * Base for view models that attach their own command bindings to a window and can ask that window
 * to close. RegisterCommandBindings takes a snapshot of the window's existing bindings before
 * adding its own, and ClearOwnCommandBindings later removes only the bindings added after that
 * snapshot. FrontPresenter calls the two in that order around a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace PublisherTuner.ViewModel
{
    internal abstract class ViewModelBase : AdvancedNotifier
    {
        public CommandBindingCollection CommandBindings { get; private set; }
        private IEnumerable<CommandBinding> m_WindowNativeCommandBindings = null;
        public bool IsCommandBindingsRegistered { get { return CommandBindings != null; } }

        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check.
        /// </summary>
        public event EventHandler RequestClose = delegate { };
        public RoutedCommand CloseCommand { get; protected set; }

        protected ViewModelBase()
        {
            CloseCommand = new RoutedCommand("CloseCommand", this.GetType());
        }

        public virtual void RegisterCommandBindings(CommandBindingCollection bindingCollection)
        {
            m_WindowNativeCommandBindings = bindingCollection.Cast<CommandBinding>().ToArray();
            CommandBindings = bindingCollection;

            bindingCollection.Add( new CommandBinding(CloseCommand, closeCommand_Execute) );
        }

        public void ClearOwnCommandBindings()
        {
            // RegisterCommandBindings must have run first. Bindings present at registration
            // survive, and everything added since then is removed, including the CloseCommand
            // binding.
            var commandBindings    = CommandBindings.Cast<CommandBinding>().ToArray();
            var ownCommandBindings = commandBindings.Except(m_WindowNativeCommandBindings).ToArray();
            foreach (var commandBinding in ownCommandBindings)
            {
                CommandBindings.Remove(commandBinding);
            }
        }

        /// <summary> Dispatchers the specified action (provided that not called from main/dispatcher thread). Must be used in all worker-based threads
        /// assessing the console </summary>
        protected virtual void dispatchAction(Delegate action, params object[] args)
        {
            // Invoke runs the delegate on the dispatcher thread and blocks the caller until it
            // finishes.
            Application.Current.Dispatcher.Invoke(action, args);
        }

        protected void dispatchAction(Action action)
        {
            dispatchAction(action, null);
        }


        #region handling commands

        protected void onRequestClose()
        {
            RequestClose(this, EventArgs.Empty);
        }

        private void closeCommand_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            onRequestClose();
        }

        #endregion
    }
}

/*
 * Hosts a dialog inside a WPF Panel that it is added to and removed from. It takes command
 * bindings, raises RequestClose and reports a ButtonResult.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using Dialogs3;

namespace DialogHost
{
    internal interface IDialogHost
    {
        void AddToPanel(Panel panel);

        void RemoveFromPanel(Panel panel);

        event EventHandler RequestClose;

        ButtonResult GetDialogResult();

        void AddCommandBindings(CommandBindingCollection commandBindings);

        void Initialize();

        void Dispose();
    }
}

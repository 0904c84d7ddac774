using System;
using System.Windows.Input;
using PasswordControls;

namespace App.Credentials
{
    /// <summary>
    /// The browse command of a password box control (PasswordBoxControl.BrowseCommand).
    /// </summary>
    internal class CredentialsModel : ICommand
    {
        private readonly PasswordBoxControl owner;

        public CredentialsModel(PasswordBoxControl owner)
        {
            this.owner = owner;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return owner != null;
        }

        public void Execute(object parameter)
        {
        }
    }
}

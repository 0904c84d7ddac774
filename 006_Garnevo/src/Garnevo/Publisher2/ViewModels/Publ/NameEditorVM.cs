using System.Windows;
using System.Windows.Input;
using App.Presentation;
using ButtonDialogs;

namespace Garnevo.Publisher2.ViewModels.Publ
{
    /// <summary>
    /// The publication manager's editors of a name and an address name: a publication's settings
    /// (UI.Publ.EditPublicationsWindow), a collection's (UI.Publ.CollectionEditorWindow) and a new
    /// collection's name (UI.Expt.CollectionNameEditor). Save accepts them, Close drops them.
    /// </summary>
    internal class NameEditorVM : DialogWindowBase
    {
        public string Name { get; set; }

        public string UrlName { get; set; }

        public bool Accepted { get; private set; }

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            base.AddCommandBindings(commandBindings);
            commandBindings.Add(new CommandBinding(ApplicationCommands.Save, (sender, e) => { Accepted = true; Close(); }, (sender, e) => e.CanExecute = !string.IsNullOrEmpty(Name)));
            commandBindings.Add(new CommandBinding(ApplicationCommands.Close, (sender, e) => Close()));
        }

        /// <summary>
        /// Shows the editor's window on this view model, joined as the start joins the main
        /// window; true when the user saved.
        /// </summary>
        public bool ShowIn(ButtonDialogWindow window)
        {
            window.DataContext = this;
            window.Owner = Application.Current != null ? Application.Current.MainWindow : null;
            BindWindow(window);
            AddCommandBindings(window.CommandBindings);
            RequestClose += (sender, e) => window.Close();
            window.ShowDialog();
            return Accepted;
        }
    }
}

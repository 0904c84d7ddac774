namespace Ui.CollectionToolbar
{
    using App.Shell;
    using Garnevo.Publisher2.Framework;

    /// <summary>
    /// The command bar of the publication manager (ShellViewModel.CommandsVM).
    /// </summary>
    internal class CollectionToolbarViewModel : CommandBindingHostBase
    {
        public CollectionToolbarViewModel(ShellViewModel owner)
        {
            this.Owner = owner;
        }

        public ShellViewModel Owner { get; private set; }
    }
}

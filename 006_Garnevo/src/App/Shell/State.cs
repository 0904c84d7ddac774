namespace Publisher2.ViewModels.MainBrowserVMs
{
    using App.Shell;
    using Display;
    using LoadStates;
    using Media3;

    /// <summary>
    /// What the publication list of the publication manager shows: the scope picked, or none
    /// before the first pick.
    /// </summary>
    internal class State : ITypedItem
    {
        private State(ShellViewModel owner, MediaItem scope)
        {
            this.Owner = owner;
            this.Scope = scope;
        }

        public ShellViewModel Owner { get; private set; }

        public MediaItem Scope { get; private set; }

        public LoadState Type { get; set; }

        public static State CreateNoScopeState(ShellViewModel owner)
        {
            return new State(owner, null);
        }

        public static State CreateNoMessagesState(MediaItem scope, ShellViewModel owner)
        {
            return new State(owner, scope);
        }
    }
}

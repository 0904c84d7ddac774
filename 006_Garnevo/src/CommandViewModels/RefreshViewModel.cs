/*
 * Carries a refresh command for a view model built on ViewModelBase. The command stays null until
 * a caller assigns one, and the constructor passes its load state straight to the base.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LoadStates;
using ViewModels2;

namespace CommandViewModels
{
    class RefreshViewModel : ViewModelBase
    {
        private ICommand refreshCommand;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RefreshViewModel(LoadState type) : base(type)
        { }

        /// <summary>
        /// Replacing the command raises no property-changed event, so a view that already read it
        /// does not learn of the new one.
        /// </summary>
        public ICommand RefreshCommand { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return refreshCommand; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { refreshCommand = value; } }
    }
}

/*
 * Gives view models the command-binding host behavior and a settable LoadState tag. The
 * constructor does not store its argument, so Type holds default(LoadState) until someone assigns
 * it.
 */
using System.Runtime.CompilerServices;
using Display;
using LoadStates;
using Garnevo.Publisher2.Framework;

namespace ViewModels2
{
    abstract class ViewModelBase : CommandBindingHostBase, ITypedItem
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewModelBase(LoadState type)
        { }

        /// <summary>
        /// Only the setter changes this value; the value passed to the constructor never reaches
        /// it.
        /// </summary>
        public LoadState Type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set; } = default(LoadState);
    }
}

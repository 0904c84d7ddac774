/*
 * Base class for the command providers below: it keeps the MediaItem given to its constructor and
 * makes each subclass expose its commands as a sequence.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Media3;
using Garnevo.Publisher2.Framework;

namespace App.Commands.Base
{
    internal abstract class CommandProviderBase : CommandBindingHostBase
    {
        /// <summary>
        /// Protected and not readonly, so subclasses can read this item and also replace it after
        /// construction.
        /// </summary>
        protected MediaItem context;

        public abstract IEnumerable<ICommand> Commands { get; }

        protected CommandProviderBase(MediaItem context)
        {
            this.context = context;
        }
    }
}

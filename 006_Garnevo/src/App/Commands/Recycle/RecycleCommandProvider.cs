/*
 * Holds the refresh, delete and restore commands for the item passed to the base class; each stays
 * null until a caller assigns it.
 */
using System.Windows.Input;
using App.Commands.Base;

namespace App.Commands.Recycle
{
    internal partial class RecycleCommandProvider : CommandProviderBase
    {
        public RecycleCommandProvider(Media3.MediaItem context) : base(context) { }

        public ICommand RefreshCommand { get; set; }
        public ICommand DeleteCommand  { get; set; }
        public ICommand RestoreCommand { get; set; }

        public override System.Collections.Generic.IEnumerable<ICommand> Commands
        {
            get
            {
                return null;
            }
        }
    }
}

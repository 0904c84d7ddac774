/*
 * Provides a drop target for a media item scope that always reports drag support.
 */
using DragDrop;

namespace DragDrop.Defaults
{
    internal class DefaultDropTarget : DropTargetBase
    {
        public DefaultDropTarget(Media3.MediaItem scope) : base(scope)
        {
        }

        public override bool IsDragSupported { get => true; }
    }
}

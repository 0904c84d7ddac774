/*
 * Folder node grouping a render-target set with separate common, Flash and mobile folder nodes,
 * all read-only outside the class.
 */
using Catalog.Streams;

namespace Platforms
{
    internal class PlatformSet : Folders.FolderNode
    {
        public Rendering7.RenderTargets Renderer { get; private set; }


        public Folders.FolderNode Common { get; private set; }
        public Folders.FolderNode Flash { get; private set; }
        public Folders.FolderNode Mobile { get; private set; }
    }
}

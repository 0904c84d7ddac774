/*
 * Folder node linking a device platform route to a second folder node named Parent2.
 */
using Catalog.Streams;

namespace Routing
{
    internal class RouteEntry : Folders.FolderNode
    {
        public Devices.Targets.DevicePlatform Route { get; private set; }
        public Folders.FolderNode Parent2 { get; private set; }
    }
}

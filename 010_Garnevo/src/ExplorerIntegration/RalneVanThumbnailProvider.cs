/*
 * Declares a COM-visible Windows Shell thumbnail provider for .p2bp files, with a photo-border
 * adornment and a 48-pixel square cutoff set through the ThumbnailProvider attribute. The shell
 * creates it through its Guid and ProgId, calls Initialize with the file stream, then calls
 * GetThumbnail. Register and Unregister are wired to COM registration through the
 * ComRegisterFunction and ComUnregisterFunction attributes.
 */
using ExplorerIntegration.ComImports;
using ExplorerIntegration.DataModel.Book;
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ExplorerIntegration
{
    [ThumbnailProvider("RalneVan Project Thumbnail Provider", ".p2bp", ThumbnailAdornment = ThumbnailAdornment.PhotoBorder, ThumbnailCutoff = ThumbnailCutoffSize.Square48)]
    [ComVisible(true), Guid("4DB440C3-AEC1-4DB8-8D25-3B9B2EC08668"), ProgId("RalneVan.ExplorerIntegration.ProjectThumbnailProvider"), ClassInterface(ClassInterfaceType.None)]
    public class RalneVanThumbnailProvider : IThumbnailProvider, IInitializeWithStream
    {
        internal static readonly Guid ProviderClassId = new Guid(ComGuids.IStream);
        internal static readonly Guid ProviderInterfaceId = new Guid(ComGuids.IThumbnailProvider);

        private StorageStream _storageStream;

        uint IInitializeWithStream.Initialize(System.Runtime.InteropServices.ComTypes.IStream stream, AccessModes fileMode)
        {
            // In HRESULT terms 0 is S_OK, so the shell treats initialization as successful.
            return 0;
        }

        void IThumbnailProvider.GetThumbnail(uint sideLength, out IntPtr hBitmap, out uint alphaType)
        {
            // A zero handle gives the shell no bitmap, and an alpha type of 0 leaves the alpha
            // state unspecified.
            hBitmap = IntPtr.Zero;
            alphaType = 0;
        }

        [ComRegisterFunction]
        static void Register(Type t)
        {
        }

        private static void RegisterHandler(object key, object info)
        {
        }

        [ComUnregisterFunction]
        static void Unregister(Type t)
        {
        }

        private static void UnregisterHandler(object key, object info)
        {
        }
    }
}

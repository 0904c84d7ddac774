using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ExplorerIntegration.ComImports
{
    /// <summary>
    /// Interface identifiers of the shell handler.
    /// </summary>
    internal static class ComGuids
    {
        public const string IStream = "0000000c-0000-0000-C000-000000000046";
        public const string IThumbnailProvider = "e357fccd-a995-4576-b01f-234630154e96";
        public const string IInitializeWithStream = "b824b49d-22ac-4161-ac8a-9916e8fa3f7f";
    }

    /// <summary>
    /// Storage access mode the shell opens the file stream with (STGM).
    /// </summary>
    [Flags]
    public enum AccessModes : uint
    {
        Read = 0x0
    }

    /// <summary>
    /// The shell hands the file to the provider as a stream.
    /// </summary>
    [ComImport, Guid(ComGuids.IInitializeWithStream), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IInitializeWithStream
    {
        [PreserveSig]
        uint Initialize(IStream stream, AccessModes fileMode);
    }

    /// <summary>
    /// The shell asks the provider for a bitmap of at most sideLength pixels a side.
    /// </summary>
    [ComImport, Guid(ComGuids.IThumbnailProvider), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IThumbnailProvider
    {
        void GetThumbnail(uint sideLength, out IntPtr hBitmap, out uint alphaType);
    }

    /// <summary>
    /// The file stream the shell handed to the provider.
    /// </summary>
    internal class StorageStream
    {
    }
}

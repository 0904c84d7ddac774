/*
 * Declares the proxy entry points exported by WindowsCodecs.dll, the Windows Imaging Component.
 * Together they cover a decode path: create a factory, create a stream over a memory block, build
 * a decoder from it, take a frame, optionally convert its pixel format or flip/rotate it, then
 * read its size and copy its pixels. Each call returns an int HRESULT instead of throwing, so
 * callers must check it, and each out IntPtr is a COM pointer the caller must release.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;

namespace App.Imaging.Interop
{
    [SecurityCritical(SecurityCriticalScope.Everything)]
    [SuppressUnmanagedCodeSecurity]
    internal static partial class WicNative
    {
        /// <summary>
        /// C# cannot pass a readonly field by ref, so callers copy this to a local before handing
        /// it to a ref Guid parameter.
        /// </summary>
        internal static readonly Guid CodecClassId = new Guid(
            1876804388, 19971, 19454, 177, 133, 61, 119, 118, 141, 201, 16);

        /// <summary>
        /// p0 is the WIC SDK version; on success p1 receives the factory pointer that the other
        /// factory calls take as p0.
        /// </summary>
        [DllImport("WindowsCodecs.dll", EntryPoint = "WICCreateImagingFactory_Proxy")]
        internal static extern int WICCreateImagingFactory_Proxy(uint p0, out IntPtr p1);

        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICImagingFactory_CreateStream_Proxy")]
        internal static extern int IWICImagingFactory_CreateStream_Proxy(IntPtr p0, out IntPtr p1);

        /// <summary>
        /// p1 points to the buffer and p2 is its size in bytes; the stream reads that memory
        /// directly, so it must stay alive and unmoved while the stream is used.
        /// </summary>
        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICStream_InitializeFromMemory_Proxy")]
        internal static extern int IWICStream_InitializeFromMemory_Proxy(IntPtr p0, IntPtr p1, uint p2);

        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICImagingFactory_CreateDecoderFromStream_Proxy")]
        internal static extern int IWICImagingFactory_CreateDecoderFromStream_Proxy(IntPtr p0, IntPtr p1, ref Guid p2, uint p3, out IntPtr p4);

        /// <summary>
        /// p1 is the zero-based frame index.
        /// </summary>
        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICBitmapDecoder_GetFrame_Proxy")]
        internal static extern int IWICBitmapDecoder_GetFrame_Proxy(IntPtr p0, uint p1, out IntPtr p2);

        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICImagingFactory_CreateFormatConverter_Proxy")]
        internal static extern int IWICImagingFactory_CreateFormatConverter_Proxy(IntPtr p0, out IntPtr p1);

        /// <summary>
        /// After the source, p2 is the target pixel format, p3 the dither type, p4 an optional
        /// palette, p5 the alpha threshold percentage.
        /// </summary>
        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICFormatConverter_Initialize_Proxy")]
        internal static extern int IWICFormatConverter_Initialize_Proxy(IntPtr p0, IntPtr p1, ref Guid p2, int p3, IntPtr p4, double p5, BitmapPaletteType p6);

        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICImagingFactory_CreateBitmapFlipRotator_Proxy")]
        internal static extern int IWICImagingFactory_CreateBitmapFlipRotator_Proxy(IntPtr p0, out IntPtr p1);

        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICBitmapFlipRotator_Initialize_Proxy")]
        internal static extern int IWICBitmapFlipRotator_Initialize_Proxy(IntPtr p0, IntPtr p1, BitmapTransformOptions p2);

        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICBitmapSource_GetSize_Proxy")]
        internal static extern int IWICBitmapSource_GetSize_Proxy(IntPtr p0, out int p1, out int p2);

        /// <summary>
        /// p2 is the stride and p3 the buffer size in bytes; e.g. a 100-pixel-wide 32-bit rect
        /// needs stride 400, so 50 rows need 20000 bytes.
        /// </summary>
        [DllImport("WindowsCodecs.dll", EntryPoint = "IWICBitmapSource_CopyPixels_Proxy")]
        internal static extern int IWICBitmapSource_CopyPixels_Proxy(IntPtr p0, ref Int32Rect p1, int p2, int p3, IntPtr p4);
    }
}

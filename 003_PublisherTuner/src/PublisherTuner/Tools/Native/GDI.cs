using System;
using System.Runtime.InteropServices;

namespace PublisherTuner.Tools.Native
{
    static class GDI
    {
        private const string GDI32_DLL = "gdi32.dll";

        /// <summary>
        /// Frees a GDI object such as the HBITMAP that Bitmap.GetHbitmap creates.
        /// </summary>
        [DllImport(GDI32_DLL)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}

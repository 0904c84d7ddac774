using System.Runtime.InteropServices;

namespace Helpers
{
	/// <summary>
	/// The C runtime's memcmp, that BytesEqual compares two byte arrays with (under Mono the
	/// library maps to libc).
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("msvcrt.dll", EntryPoint = "memcmp", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int MemCmp(byte[] b1, byte[] b2, long count);

		// GDI's DeleteObject, that the template editor frees a bitmap handle with (TemplateEditor).
		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(System.IntPtr hObject);
	}
}

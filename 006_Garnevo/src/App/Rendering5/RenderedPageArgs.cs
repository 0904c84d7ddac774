/*
 * Event data that hands one page's rendered System.Drawing Bitmap to handlers, storing the
 * reference that was passed in.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Rendering5
{
	internal class RenderedPageArgs : EventArgs
	{
		public readonly Bitmap PageBitmap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		public RenderedPageArgs(Bitmap pageBitmap)
		{
			this.PageBitmap = pageBitmap;
		}
	}
}

/*
 * Callback signature for a native window procedure, with the message passed as
 * USER.WindowsMessages.
 */
using System;

namespace PublisherTuner.Tools.Native
{
    public delegate IntPtr WndProc (IntPtr hWnd, USER.WindowsMessages msg, IntPtr wParam, IntPtr lParam);
}

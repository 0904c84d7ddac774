namespace PublisherTuner.Tools.Native
{
    public static class USER
    {
        /// <summary>
        /// The window messages (winuser.h WM_ values) a WndProc receives; a message is a UINT. No
        /// caller names one yet.
        /// </summary>
        public enum WindowsMessages : uint
        {
        }
    }
}

namespace Garnevo.Publisher2.BusinessRules.DevicePreview
{
    /// <summary>
    /// The settings of the window that previews a publication on a mobile device.
    /// </summary>
    internal class DevicePreviewWindow
    {
        internal enum OrientationType
        {
            Vertical,
            Horizontal
        }

        /// <summary>
        /// Whether the device is shown turned on its side (landscape).
        /// </summary>
        public bool IsRotated { get; set; }
    }
}

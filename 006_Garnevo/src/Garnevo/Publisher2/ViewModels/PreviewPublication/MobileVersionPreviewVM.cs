/*
 * Drives a browser panel that previews a publication as it would look on a phone or tablet. The
 * selected device kind is kept in a static field shared by every instance, and is looked up in a
 * static table of device thumbnails to get its size in points. The rotate command is bound to the
 * zoom-in navigation command. It re-navigates the browser to the current address, flips the
 * rotation setting, reports tablet rotations to statistics and recomputes the scaled preview size.
 * Setting Url navigates the browser when one is attached, and setting IsFailed reports
 * authorization failures.
 */
#region

using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using App.Devices;
using Browsing.Web;
using Garnevo.Publisher2.BusinessRules.ApplicationSettings;
using Garnevo.Publisher2.BusinessRules.DevicePreview;
using Garnevo.Publisher2.BusinessServices.Logging;
using Garnevo.Publisher2.Shared.WebKit.UI;
using Garnevo.Statistics;
using Garnevo.Statistics.Entities;
using CommonServiceLocator;
using ShareKinds;
using Thumbnails.Gallery;
using Translations;

#endregion

namespace Garnevo.Publisher2.ViewModels.PreviewPublication
{
    internal class MobileVersionPreviewVM : WebBrowserPanel
    {
        // The smallest device dimension in cm
        static readonly double MAGIC_CONSTANT_FOR_MIN_POINT_SIDE;
        /// <summary>
        /// Like the other constants, this is set in the static constructor from a length in
        /// centimetres converted to points; 0.38 cm gives about 10.77 points.
        /// </summary>
        static readonly double MAGIC_CONSTANT_FOR_MAX_POINT_SIDE;
        static readonly double MAGIC_CONSTANT_FOR_INTER_PAGE_CELL_PADDING;
        /// <summary>
        /// 0.6 cm, about 17.01 points; OnDeviceSettingsUpdated multiplies it by pixels per point
        /// and by the scale factor to get the margin.
        /// </summary>
        static readonly double MAGIC_CONSTANT_FOR_INTER_PAGE_SPACING;
        static readonly double MAGIC_CONSTANT_FOR_DEVICE_WIDTH;

        /// <summary>
        /// Maps each device kind to its thumbnail description, whose WidthInPoints and
        /// HeightInPoints size the preview; a lookup throws if the selected kind has no entry.
        /// </summary>
        static Dictionary<DeviceKind, ThumbnailItem> Settings { get; set; }
        /// <summary>
        /// Static, so the selected device is shared by all instances; it is null until a device is
        /// selected, and SelectedDevice and SelectedDeviceInfo throw while it is null.
        /// </summary>
        static DeviceKind? _settingsDeviceFormFactor;

        readonly IWebKitFactory _webKitFactory;

        private string _url;
        private bool _isFailed;
        private ShareKind _failReason;
        private ThumbnailItem _deviceInfo;

        public bool IsFailed
        {
            get { return _isFailed; }
            set
            {
                _isFailed = value;
                var statistics = StatisticsContainer.GetInstance<IStatisticsService>();
                // The event is sent on every assignment, true or false, while the reason is
                // Unauthorized, so FailReason has to be set before IsFailed; other reasons send
                // nothing.
                switch (_failReason)
                {
                    case ShareKind.Unauthorized:
                        if (SelectedDevice == DeviceKind.Tablet)
                        {
                            statistics.SendEvent(new StatisticsEvent("MobileVersionPreviewCenterWindowTablet", "error"));
                            break;
                        }

                        // Any device kind other than Tablet is reported as a smartphone.
                        statistics.SendEvent(new StatisticsEvent("MobileVersionPreviewCenterWindowSmartphone", "error"));
                        break;
                }
            }
        }

        public ShareKind FailReason
        {
            get { return _failReason; }
            set { _failReason = value; }
        }

        public ThumbnailItem SelectedDeviceInfo
        {
            get { return Settings[_settingsDeviceFormFactor.Value]; }
            private set { }
        }

        public DeviceKind SelectedDevice
        {
            get { return _settingsDeviceFormFactor.Value; }
            set
            {
                _settingsDeviceFormFactor = value;
                OnSelectedDeviceChanged(value);
            }
        }

        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                OnUrlChanged();
            }
        }

        public ICommand RotateDeviceCommand { get; private set; }

        public void LoadUrl(string url)
        {
        }

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            // Rotation is routed through the standard zoom-in command, and OnCanExecute keeps it
            // always enabled and marks the query handled.
            var rotateCommandBinding = new CommandBinding(NavigationCommands.IncreaseZoom);
            rotateCommandBinding.CanExecute += OnCanExecute;
            rotateCommandBinding.Executed += OnExecuteRotate;
            commandBindings.Add(rotateCommandBinding);
        }

        void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            e.Handled = true;
        }

        void OnExecuteRotate(object sender, ExecutedRoutedEventArgs e)
        {
            // Reloads the current address first; this does nothing when no browser is attached or
            // the address is empty.
            OnUrlChanged(); //fixes iframe rotate issue
            RotateDevice();
        }

        public void OnInterruptPreviewFlow()
        {
        }

        void RotateDevice()
        {
            // The rotation flag lives in the shared application settings rather than in this
            // instance, so it applies to whichever device is selected.
            ApplicationSettingsManager.DevicePreviewWindow.IsRotated = !ApplicationSettingsManager.DevicePreviewWindow.IsRotated;
            if (SelectedDevice == DeviceKind.Tablet)
            {
                var statistics = ServiceLocator.Current.GetInstance<IStatisticsService>();
                statistics.SendEvent(new StatisticsEvent("RotateTablet",
                                                         ApplicationSettingsManager.DevicePreviewWindow.IsRotated ? "Landscape" : "Portrait"));
            }

            OnDeviceSettingsUpdated();
        }

        void OnSelectedDeviceChanged(DeviceKind value)
        {
            _settingsDeviceFormFactor = value;
            OnSelectedDeviceChanged();
        }

        void OnDeviceSettingsUpdated()
        {
            // Requires a selected device that has an entry in Settings.
            var deviceModel = Settings[_settingsDeviceFormFactor.Value];
            var orientation = ApplicationSettingsManager.DevicePreviewWindow.IsRotated
                                  ? DevicePreviewWindow.OrientationType.Horizontal
                                  : DevicePreviewWindow.OrientationType.Vertical;

            double width = deviceModel.WidthInPoints;
            double height = deviceModel.HeightInPoints;

            // Landscape swaps the sides, so a 320 by 568 point device is measured as 568 by 320
            // when the scale factor is computed.
            if (orientation == DevicePreviewWindow.OrientationType.Horizontal) SwapValues(ref width, ref height);

            // Declared as int, so the scale factor taken from the display settings is a whole
            // number.
            var scaleFactor = 1;
            // A negative side zeroes both sides and leaves the scale at 1, which ends the method
            // before margins are computed or anything is logged.
            if (width < 0 || height < 0)
            {
                width = 0;
                height = 0;
            }
            else
            {
                scaleFactor = ApplicationSettingsManager.DisplaySettings.DisplaySizeInPoints
                                      .GetScaleFactorRelativeTo(width,
                                                                height);
            }

            // Reassigns the current device to itself to raise change notifications for
            // SelectedDevice and SelectedDeviceInfo.
            if (_settingsDeviceFormFactor != null)
                SelectedDevice = _settingsDeviceFormFactor.Value;

            if (scaleFactor == 1)
                return;

            var margin = MAGIC_CONSTANT_FOR_INTER_PAGE_SPACING * ApplicationSettingsManager.DisplaySettings.DisplaySizePixelsPerPoint * scaleFactor;
            var padding = MAGIC_CONSTANT_FOR_INTER_PAGE_CELL_PADDING * 
                ApplicationSettingsManager.DisplaySettings.DisplaySizePixelsPerPoint * scaleFactor;

            // swap the same way the WebService is doing
            if (orientation == DevicePreviewWindow.OrientationType.Horizontal)
            {
                // This undoes the earlier swap, so in landscape the logged size is the device's
                // portrait size times the scale: 320 by 568 at scale 2 logs 640 by 1136.
                var temp = height;
                height = width;
                width = temp;
            }

            width *= scaleFactor;
            height *= scaleFactor;

            // The scaled size and the margin are only logged here; nothing else in the method uses
            // them.
            LogManager.GetInstance().Debug(string.Format(
                "WebBrowser ZoomFactor?; Orientation: {0}; width: {1}; height: {2}; devicewidth: {3}; deviceheight:{4};  marginInsidePages: {5}; displayinformation: {6}; displaypixels/pt:{7};",
                orientation, width,
                height,
                deviceModel.WidthInPoints,
                deviceModel.HeightInPoints,
                margin,
                ApplicationSettingsManager.DisplaySettings.DisplaySizeInPoints.ToString(),
                ApplicationSettingsManager.DisplaySettings.DisplaySizePixelsPerPoint
                ));
        }

        void ReportEvent(string name, string value)
        {
        }

        static void InitializeDefaults()
        {
        }

        /// <summary>
        /// Shows the new address in the browser.
        /// </summary>
        void OnUrlChanged()
        {
            // The notification is raised even when navigation is skipped because there is no
            // browser or the address is empty.
            OnPropertyChanged("Url");
            if (Browser != null && !string.IsNullOrEmpty(_url))
                Browser.Navigate(_url);
        }

        void OnSelectedDeviceChanged()
        {
            // Both notifications are raised because SelectedDeviceInfo is derived from the
            // selected device.
            OnPropertyChanged("SelectedDevice");
            OnPropertyChanged("SelectedDeviceInfo");
        }

        static void SwapValues(ref double a, ref double b)
        {
            var temp = a;
            a = b;
            b = temp;
        }

        static MobileVersionPreviewVM()
        {
            // Each constant divides a length in centimetres by 2.54/72, the centimetres per point,
            // so 0.297 cm becomes about 8.42 points.
            MAGIC_CONSTANT_FOR_MIN_POINT_SIDE = 0.297D / (2.54D / 72);
            MAGIC_CONSTANT_FOR_MAX_POINT_SIDE = 0.38D / (2.54D / 72);
            MAGIC_CONSTANT_FOR_INTER_PAGE_CELL_PADDING = 0.30D / (2.54D / 72);
            MAGIC_CONSTANT_FOR_INTER_PAGE_SPACING = 0.6D / (2.54D / 72);
            MAGIC_CONSTANT_FOR_DEVICE_WIDTH = 0.33D / (2.54D / 72);
        }
    }
}

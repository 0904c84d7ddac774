/*
 * Hosts an FLV player movie inside a WPF control and drives it through named Flash calls. LoadFlv
 * and ResumeFlv send a LoadCall and a ResumeCall, and moving the slider sends a SeekCall with the
 * new position. Each call object stores its arguments in fields inherited from FlashCall and is
 * sent with Call(this). FLVLoaded, VideoWidth, VideoHeight, Screenshot and FlvFilePath are
 * dependency properties for binding. The snapshot handler turns a captured System.Drawing bitmap
 * into a WPF BitmapSource held in Screenshot.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using ___codefort;

namespace Garnevo.Publisher2.UI.CustomControls
{
    /// <summary>
    /// Logique d'interaction pour FLVMediaBox.xaml
    /// </summary>
    internal partial class FLVMediaBox : MediaBoxBase
    {
        /// <summary>
        /// HandleCallback in MediaBoxBase compares each incoming callback name with this value. A
        /// match while the ready callback is awaited marks the movie ready and flushes queued
        /// calls.
        /// </summary>
        internal override string SwfReadyCallbackName { get { return StringDecoder.zjq("\\PQQZ\\KZ["); } }

        public override void Stop()
        {
            // Cleared before stopping, so bindings see the video as unloaded even when the base
            // sends no stop request because the movie is not playing.
            FLVLoaded = false;
            base.Stop();
        }

        public void ResumeFlv()
        {
            new ResumeCall().Call(this);
        }

        public void LoadFlv(string flvFilePath, bool forwardFlashReadyCallback = true)
        {
            // Reset first, so FLVLoaded is false from the moment a new file is requested.
            // forwardFlashReadyCallback becomes the LoadCall's second, boolean argument.
            FLVLoaded = false;
            new LoadCall(flvFilePath, forwardFlashReadyCallback).Call(this);
        }

        private void m_FlashMovie_Snapshot(object sender, RoutedEventArgs e)
        {
            var snapshot = MakeSnapShot();
            // GetHbitmap creates a GDI bitmap handle that garbage collection does not release, so
            // it is deleted explicitly once the BitmapSource has been built from it.
            var hBitmap = snapshot.GetHbitmap();

            var bitmapSizeOptions = BitmapSizeOptions.FromEmptyOptions();
            // Int32Rect.Empty converts the whole bitmap, and IntPtr.Zero means no palette. Empty
            // size options keep the original pixel size.
            var source = Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap,
                IntPtr.Zero,
                Int32Rect.Empty,
                bitmapSizeOptions);
            global::Helpers.NativeMethods.DeleteObject(hBitmap);
            // Disposed after conversion, so only the BitmapSource outlives this handler.
            snapshot.Dispose();

            EnumeratorDisposer.adzq(source, EnumeratorDisposer.adwu);

            Screenshot = source;
        }

        internal class SeekCall : FlashCall
        {
            /// <summary>
            /// paused defaults to true, and slider_ValueChanged passes only the position, so every
            /// slider seek sends true as the boolean argument.
            /// </summary>
            public SeekCall(double toWhere, bool paused = true)
            {
                gMce = new NumberArgument(toWhere);
                gMch = new BoolArgument(paused);
            }

            public override string FunctionName { get { return StringDecoder.zjq("LZZT"); } }
            public override string ReturnType { get { return StringDecoder.zjq("IPV["); } }
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // slider_DragStarted sets this flag while it nudges the value, so that change sends no
            // seek.
            if (sliderManualDragging) return;
            new SeekCall(e.NewValue).Call(this);
        }

        internal class ResumeCall : FlashCall
        {
            public override string FunctionName { get { return StringDecoder.zjq("KPXXSZo^JLZ"); } }
            public override string ReturnType { get { return StringDecoder.zjq("IPV["); } }
        }

        internal class LoadCall : FlashCall
        {
            public LoadCall(string flvPath, bool paused)
            {
                gMcg = new StringArgument(flvPath);
                gMch = new BoolArgument(paused);
            }

            public override string FunctionName { get { return StringDecoder.zjq("SP^["); } }
            public override string ReturnType { get { return StringDecoder.zjq("IPV["); } }
        }

        private void m_FlashMovie_Loaded(object sender, RoutedEventArgs e)
        {
            // Resumes playback as soon as the Flash host reports it has loaded.
            ResumeFlv();
        }

        private bool sliderManualDragging = false;

        private void slider_DragStarted(object sender, EventArgs e)
        {
            // Raises the value by 0.5 while the flag is set, so the ValueChanged it raises returns
            // early. For example, at 12.0 the slider moves to 12.5 and no SeekCall is sent. The
            // flag is cleared right after.
            sliderManualDragging = true;
            var cachedValue = slider.Value;
            slider.Value = cachedValue + 0.5;
            sliderManualDragging = false;
        }

        public bool FLVLoaded
        {
            get { return (bool)GetValue(FLVLoadedProperty); }
            private set { SetValue(FLVLoadedProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so FLVLoaded defaults to false. Its private setter leaves
        /// only this class able to change it.
        /// </summary>
        public static readonly DependencyProperty FLVLoadedProperty =
            DependencyProperty.Register(StringDecoder.zjq("ysisP^[Z["), typeof(bool), typeof(FLVMediaBox));

        private void UpdateVideoSize()
        {
            // Both sizes are read from m_FlashMovie through the same helper and differ only in the
            // selector passed.
            VideoWidth = CaretHelper.aduy(m_FlashMovie, CaretHelper.adtr);
            VideoHeight = CaretHelper.aduy(m_FlashMovie, CaretHelper.adts);
        }

        public double VideoWidth
        {
            get { return (double)GetValue(VideoWidthProperty); }
            set { SetValue(VideoWidthProperty, value); }
        }

        /// <summary>
        /// VideoWidth and VideoHeight default to 0 until UpdateVideoSize assigns them.
        /// </summary>
        public static readonly DependencyProperty VideoWidthProperty =
            DependencyProperty.Register("VideoWidth", typeof(double), typeof(FLVMediaBox), new UIPropertyMetadata(0d));

        public double VideoHeight
        {
            get { return (double)GetValue(VideoHeightProperty); }
            set { SetValue(VideoHeightProperty, value); }
        }

        public static readonly DependencyProperty VideoHeightProperty =
            DependencyProperty.Register(StringDecoder.zjq("iV[ZPwZVXWK"), typeof(double), typeof(FLVMediaBox), new UIPropertyMetadata(0d));

        public BitmapSource Screenshot
        {
            get { return (BitmapSource)GetValue(ScreenshotProperty); }
            private set { SetValue(ScreenshotProperty, value); }
        }

        /// <summary>
        /// Without metadata, Screenshot stays null until the snapshot handler first runs.
        /// </summary>
        public static readonly DependencyProperty ScreenshotProperty =
            DependencyProperty.Register("Screenshot", typeof(BitmapSource), typeof(FLVMediaBox));

        public string FlvFilePath
        {
            get { return (string)GetValue(FlvFilePathProperty); }
            set { SetValue(FlvFilePathProperty, value); }
        }

        public static readonly DependencyProperty FlvFilePathProperty =
            DependencyProperty.Register(StringDecoder.zjq("ySIyVSZo^KW"), typeof(string), typeof(FLVMediaBox), new UIPropertyMetadata(ijv));
    }
}

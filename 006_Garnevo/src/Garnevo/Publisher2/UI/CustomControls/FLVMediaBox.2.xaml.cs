/*
 * Hosts a Flash movie as a media box for FLV playback. The box drives the movie by building small
 * request objects that name a Flash function, its return type and typed parameters, and sending
 * them with Call(this). Loading and stopping both clear FLVLoaded first, so the flag reads false
 * as soon as a new load or a stop begins. The slider works as both output and input: a playback
 * timer advances it while isSyncingSlider is set, and changes to it become seek requests only when
 * that flag is clear. Movie snapshots are converted to WPF bitmaps and exposed with the video size
 * and file path as dependency properties.
 */
namespace Garnevo.Publisher2.UI.CustomControls
{
    using System;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using ___codefort;

    /// <summary>
    /// A mediabox for FLV media.
    /// </summary>
    internal partial class FLVMediaBox : MediaBoxBase
    {
        #region TypeDependencies
        internal partial class SeekCommand : IFunctionRequest
        {
            /// <summary>
            /// Names the Flash-side function this request invokes; like ReturnType it is decoded
            /// from a literal on each read.
            /// </summary>
            public override string FunctionName
            {
                get
                {
                    return StringDecoder.Decode("LZZT");
                }
            }

            public override string ReturnType
            {
                get
                {
                    return StringDecoder.Decode("IPV[");
                }
            }

            #region ClassLifetime
            /// <summary>
            /// The target time travels as a number parameter and the pause flag as a boolean.
            /// paused defaults to true, so a seek built without the second argument sends true.
            /// </summary>
            public SeekCommand(double toWhere, bool paused = true)
            {
                this.seekTarget = new NumberParameter(toWhere);
                this.pausedFlag = new BooleanParameter(paused);
            }
            #endregion ClassLifetime
        }

        /// <summary>
        /// This request carries no parameters, unlike the seek and load requests, and uses the same
        /// return type literal as they do.
        /// </summary>
        internal class PlayCommand : IFunctionRequest
        {
            public override string FunctionName
            {
                get
                {
                    return StringDecoder.Decode("KPXXSZo^JLZ");
                }
            }

            public override string ReturnType
            {
                get
                {
                    return StringDecoder.Decode("IPV[");
                }
            }
        }

        internal partial class LoadCommand : IFunctionRequest
        {
            public override string FunctionName
            {
                get
                {
                    return StringDecoder.Decode("SP^[");
                }
            }

            public override string ReturnType
            {
                get
                {
                    return StringDecoder.Decode("IPV[");
                }
            }

            #region ClassLifetime
            /// <summary>
            /// The path travels as a string parameter and the flag as a boolean; LoadFlv passes
            /// true unless the caller says otherwise.
            /// </summary>
            public LoadCommand(string flvPath, bool paused)
            {
                this.flvPath = new StringParameter(flvPath);
                this.pausedFlag = new BooleanParameter(paused);
            }
            #endregion ClassLifetime
        }

        #endregion

        /// <summary>
        /// Name of the callback the movie raises once it is ready. HandleCallback in MediaBoxBase
        /// compares incoming callback names against it to end the wait and replay queued calls.
        /// </summary>
        internal override string SwfReadyCallbackName
        {
            get
            {
                return StringDecoder.Decode("\\PQQZ\\KZ[");
            }
        }

        /// <summary>
        /// FLVLoaded is cleared before the base stop. The base only calls StopPlay when the movie
        /// reports it is playing, so the flag is still cleared when that call does nothing.
        /// </summary>
        public override void Stop()
        {
            this.FLVLoaded = false;
            base.Stop();
        }

        #region ExportingApi
        /// <summary>
        /// Sends the play request without changing FLVLoaded; the pause button handler also routes
        /// here.
        /// </summary>
        public void PlayFlv() { new PlayCommand().Call(this); }
        public void LoadFlv(string flvPath, bool paused = true) 
        { 
            // Cleared before the request is sent, so FLVLoaded never reports the previous file as
            // loaded while the new one is pending.
            this.FLVLoaded = false; 
            new LoadCommand(flvPath, paused).Call(this); 
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Turns the GDI+ snapshot into a WPF BitmapSource through an HBITMAP. The handle returned
        /// by GetHbitmap belongs to the caller, so it is deleted with DeleteObject once the
        /// BitmapSource exists, and the Bitmap is disposed as well. Neither is kept across
        /// snapshots.
        /// </summary>
        private void vSnapChanged(object sender, RoutedEventArgs e)
        {
            Bitmap img_ = MakeSnapShot();
            IntPtr hBitmap = img_.GetHbitmap();
            BitmapSizeOptions sizeOptions = BitmapSizeOptions.FromEmptyOptions();
            BitmapSource toSet = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap
            (
                hBitmap,
                IntPtr.Zero,
                System.Windows.Int32Rect.Empty,
                sizeOptions
            );
            global::Helpers.NativeMethods.DeleteObject(hBitmap);
            img_.Dispose();
            toSet.Cleanup();
            this.Screenshot = toSet;
        }

        /// <summary>
        /// Returns early while vPlaybackTick is moving the slider, so timer updates are not echoed
        /// back to the movie. Any other change becomes a paused seek; for example, dragging the
        /// slider to 30 sends SeekCommand(30, true).
        /// </summary>
        private void vCurrTimeChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.isSyncingSlider) return;
            new SeekCommand(e.NewValue, true).Call(this);
        }

        private void vPauseClicked(object sender, RoutedEventArgs e)
        {
            this.PlayFlv();
        }

        /// <summary>
        /// Advances the slider by half a unit per tick, for example from 10 to 10.5.
        /// isSyncingSlider is set only for the duration of this assignment, so vCurrTimeChanged
        /// returns early for the value change and sends no seek.
        /// </summary>
        private void vPlaybackTick(object sender, EventArgs e)
        {
            this.isSyncingSlider = true;
            this.slider.Value = this.slider.Value + 0.5;
            this.isSyncingSlider = false;
        }

        /// <summary>
        /// Copies the hosted movie's control size into the bindable VideoWidth and VideoHeight
        /// properties.
        /// </summary>
        private void updateVideoSize()
        {
            this.VideoWidth = this.m_FlashMovie.Width;
            this.VideoHeight = this.m_FlashMovie.Height;
        }
        #endregion

        #region DataModel

        /// <summary>
        /// Identifies the <see cref="FLVLoaded"/> dependency property: determines whether the FLV media has finished loading and is now playable.
        /// </summary>
        public static readonly DependencyProperty flvLoadedProperty = DependencyProperty.Register
        (
            StringDecoder.Decode("ysisP^[Z["), typeof(bool),
            typeof(FLVMediaBox)
        );

        /// <summary>
        /// Identifies the <see cref="FlvFilePath"/> dependency property: specifies the path of the FLV media to play.
        /// </summary>
        public static readonly DependencyProperty flvFilePathProperty = DependencyProperty.Register
        (
            StringDecoder.Decode("ySIyVSZo^KW"), typeof(string),
            typeof(FLVMediaBox),
            new PropertyMetadata(new PropertyChangedCallback(FLVMediaBox.vFlvFilePathChanged))
        );

        /// <summary>
        /// Identifies the <see cref="VideoWidth"/> dependency property: specifies the visual width of the hosted player.
        /// </summary>
        public static readonly DependencyProperty videoWidthProperty = DependencyProperty.Register
        (
            "VideoWidth", typeof(double),
            typeof(FLVMediaBox),
            new PropertyMetadata(0.0)
        );

        /// <summary>
        /// Identifies the <see cref="VideoHeight"/> dependency property: specifies the visual height of the hosted player.
        /// </summary>
        public static readonly DependencyProperty videoHeightProperty = DependencyProperty.Register
        (
            StringDecoder.Decode("iV[ZPwZVXWK"), typeof(double),
            typeof(FLVMediaBox),
            new PropertyMetadata(0.0)
        );
        
        /// <summary>
        /// Identifies the <see cref="Screenshot"/> dependency property: specifies the latest snapshot of the hosted player.
        /// </summary>
        public static readonly DependencyProperty screenshotProperty = DependencyProperty.Register
        (
            "Screenshot", typeof(BitmapSource),
            typeof(FLVMediaBox)
        );
        #endregion

        #region VolatileEphemeralProperties

        /// <summary>
        /// Only FLVMediaBox can set this. Stop and LoadFlv clear it.
        /// </summary>
        public bool FLVLoaded
        {
            get { return (bool)GetValue(FLVMediaBox.flvLoadedProperty); }
            private set { SetValue(FLVMediaBox.flvLoadedProperty, value); }
        }

        /// <summary>
        /// Reads 0.0 until updateVideoSize copies the movie's width; VideoHeight behaves the same
        /// way.
        /// </summary>
        public double VideoWidth
        {
            get { return (double)GetValue(FLVMediaBox.videoWidthProperty); }
            set { SetValue(FLVMediaBox.videoWidthProperty, value); }
        }

        public double VideoHeight
        {
            get { return (double)GetValue(FLVMediaBox.videoHeightProperty); }
            set { SetValue(FLVMediaBox.videoHeightProperty, value); }
        }

        /// <summary>
        /// vSnapChanged replaces this with each new snapshot. It cannot be set from outside the
        /// class.
        /// </summary>
        public BitmapSource Screenshot
        {
            get { return (BitmapSource)GetValue(FLVMediaBox.screenshotProperty); }
            private set { SetValue(FLVMediaBox.screenshotProperty, value); }
        }

        /// <summary>
        /// Setting a new value raises vFlvFilePathChanged, which is registered in the property
        /// metadata.
        /// </summary>
        public string FlvFilePath
        {
            get { return (string)GetValue(FLVMediaBox.flvFilePathProperty); }
            set { SetValue(FLVMediaBox.flvFilePathProperty, value); }
        }

        #endregion
    }
}

/*
 * Subclasses ColorSpaceComponent, returning default values from all of its abstract members. A
 * static constructor starts one timer, which every instance shares.
 */
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using ColorPickerCore;
using ColorModels2;
using Garnevo.Publisher2.Data;
using Garnevo.Publisher2.UI.CustomControls.ColorPicker;

namespace Scheduling
    {
    public class PeriodicRefresher : ColorSpaceComponent
        {
        /// <summary>
        /// Returns null, so the base Filter and GenerateBackgroundImageSource also return null for
        /// this type.
        /// </summary>
        public override Image CreateColorMap ( int width, int height ) { return default(Image); }

        public override Image CreateNormalColorMap (int width, int height, ColorPickerBase style) { return default(Image); }

        public override ColorSample ColorAtPoint (Point point, ColorPickerBase vSelector)
            {
            return default(ColorSample);
            }

        public override Point PointFromColor(System.Windows.Media.Color color, ColorPickerBase c) { return default(Point); }

        public override ColorComponent Key { get { return default(ColorComponent); } }

        /// <summary>
        /// Runs once per application domain, before the first instance or static access.
        /// </summary>
        static PeriodicRefresher()
            {
            // The interval is in milliseconds: 242000 ms is 242 seconds.
            RenderTimerClearNew_I                     = new System.Timers.Timer(242000d);
            RenderTimerClearNew_I.Enabled             = ( true );
            RenderTimerClearNew_I.Elapsed            += ( a, b ) =>
                                                            {
                                                            // The handler disables the timer the first time it
                                                            // elapses, so it fires only once. Without a
                                                            // SynchronizingObject, it runs on a thread-pool
                                                            // thread.
                                                            RenderTimerClearNew_I.Enabled           = ( false );
                                                            };
            RenderTimerClearNew_I.Start();
            }

        public PeriodicRefresher()
            {
            }

        private static System.Timers.Timer                RenderTimerClearNew_I;
        }
    }

/*
 * An Image control that sets Fant bitmap scaling on itself every time it renders, then draws as
 * usual.
 */
using System.Windows.Media;
using System.Diagnostics;
using System.Windows;

namespace Imaging2
{
    class ScaledImage : System.Windows.Controls.Image
    {
        [DebuggerStepThrough]
        protected override void OnRender(DrawingContext a)
        {
            RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.Fant);
            base.OnRender(a);
        }
    }
}

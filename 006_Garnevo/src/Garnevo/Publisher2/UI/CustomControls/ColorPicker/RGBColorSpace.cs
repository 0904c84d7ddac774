using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ColorPickerCore;
using Garnevo.Publisher2.Data;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
{
    /// <summary>
    /// The red, green and blue view of the picked colour, beside HSBColorSpace.
    /// </summary>
    public class RGBColorSpace : ColorPickerBase
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(RGBColorSpace),
            new FrameworkPropertyMetadata(Colors.White, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public int Red => Color.R;

        public int Green => Color.G;

        public int Blue => Color.B;

        /// <summary>
        /// The RGB space draws no map of its own; the colour map of the picker shows it.
        /// </summary>
        public override Image CreateColorMap(int width, int height) => null;

        public override Image CreateNormalColorMap(int width, int height, Color normal) => null;

        public override void UpdateValues(ColorSample colorspaceType)
        {
            Color = colorspaceType.Color;
        }
    }
}

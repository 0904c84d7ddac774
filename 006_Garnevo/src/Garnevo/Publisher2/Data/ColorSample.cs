using System.Windows.Media;

namespace Garnevo.Publisher2.Data
{
    /// <summary>
    /// A colour as the colour pickers pass it between their parts; subclasses carry the components
    /// of other colour models as well.
    /// </summary>
    public class ColorSample
    {
        public ColorSample()
        {
        }

        public ColorSample(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}

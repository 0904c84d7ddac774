using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace ColorPickerWindows
{
    /// <summary>
    /// The strip of named colours in ColorPickerPanel; the selected one is SelectedColor.
    /// </summary>
    public class ColorStrip : ListBox
    {
        public ColorStrip()
        {
            ItemsSource = typeof(Colors).GetProperties().Select(p => (Color)p.GetValue(null, null)).ToList();
        }

        /// <summary>
        /// Transparent while nothing is selected.
        /// </summary>
        public Color SelectedColor
        {
            get { return SelectedItem is Color ? (Color)SelectedItem : Colors.Transparent; }
        }
    }
}

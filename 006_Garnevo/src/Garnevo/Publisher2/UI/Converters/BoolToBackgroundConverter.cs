/*
 * Picks one of two settable brushes based on a bool binding value, to use as a background in WPF.
 * The conversion only goes one way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Garnevo.Publisher2.UI.Converters
{
    public class BoolToBackgroundConverter : IValueConverter
    {
        private SolidColorBrush _True;
        private SolidColorBrush _False;

        public SolidColorBrush TrueBackground { get => _True; set => _True = value; }
        public SolidColorBrush FalseBackground { get => _False; set => _False = value; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast throws if the value is null or not a bool. A brush that was never
            // set comes back as null.
            return (bool)value ? TrueBackground : FalseBackground;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any two-way binding that pushes a value back to its source fails here.
            throw new NotSupportedException();
        }
    }
}

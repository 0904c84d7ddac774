/*
 * Maps an integer count to a bar length from 0 to 100 in steps of 10, capped at 10; 5 gives 50 and
 * 12 gives 100.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ValueConverters9
{
    public class DoubleValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type t, object parameter, CultureInfo c)
        {
            const double maxBarsNumber = 10.0;
            const double maxBarsLength = 100.0;
            // Unboxes directly, so a value that is not a boxed int throws.
            var newValue = (int) value;
            double percentageOutOf100 = Math.Min(1, (newValue / maxBarsNumber));
            return Math.Floor(percentageOutOf100 * maxBarsLength);
        }

        public object ConvertBack(object value, Type t, object parameter, CultureInfo c)
        {
            // Returns the value unchanged.
            return value;
        }

        #endregion
    }
}

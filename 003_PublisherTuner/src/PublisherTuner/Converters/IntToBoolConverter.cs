/*
 * A WPF value converter that exposes an integer setting as a bool and writes it back as 1 or 0.
 */
namespace PublisherTuner.Converters
{
    using System;
    using System.Windows.Data;

    internal class IntToBoolConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Any non-zero integer maps to true, including negatives such as -1, and only 0 maps to
        /// false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = int.Parse(value.ToString());
            return (val == 0) == false;
        }

        /// <summary>
        /// bool.Parse accepts "True" or "False" in any case. A stored level of 2 comes back as 1
        /// after a round trip.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = bool.Parse(value.ToString());
            return val ? 1 : 0;
        }

        #endregion
    }
}

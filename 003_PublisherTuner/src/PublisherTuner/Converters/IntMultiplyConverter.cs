/*
 * A WPF value converter that multiplies an integer by a fixed factor in one direction and divides
 * by it in the other, truncating both results to int.
 */
namespace PublisherTuner.Converters
{
    using System;
    using System.Windows.Data;

    class IntMultiplyConverter : IValueConverter
    {
        private readonly double m_Multiplier;

        public IntMultiplyConverter(double multiplier)
        {
            m_Multiplier = multiplier;
        }

        #region IValueConverter Members

        /// <summary>
        /// The value's string form must parse as an int, so "3.5" throws FormatException. The
        /// product is truncated toward zero: with a multiplier of 1.5, 7 becomes 10.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = int.Parse(value.ToString());
            return (int)(val * m_Multiplier);
        }

        /// <summary>
        /// Division truncates as well, so round trips lose precision: 7 → 10 → 6 with a multiplier
        /// of 1.5.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = int.Parse(value.ToString());
            return (int)(val / m_Multiplier);
        }

        #endregion
    }
}

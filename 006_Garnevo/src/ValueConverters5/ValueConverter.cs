namespace ValueConverters5
{
    using System;
    using System.Windows.Data;

    /// <summary>
    /// A binding converter: WPF calls Convert when a value moves from source to target, and
    /// ConvertBack when it moves from target to source.
    /// </summary>
    public class ValueConverter : IValueConverter
    {
        /// <summary>
        /// Converter-Methode
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// ConvertBack-Methode
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}

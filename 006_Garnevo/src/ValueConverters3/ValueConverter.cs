namespace ValueConverters3
{
    #region

    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using Garnevo.Utilities;

    #endregion

    /// <summary>
    /// WPF binding converter; both directions currently return null for every input, so a binding
    /// using it receives null.
    /// </summary>
    public class ValueConverter : IValueConverter
    {
        #region Public Methods and Operators

        /// <param name="value">
        /// The value produced by the binding source.
        /// </param>
        /// <param name="targetType">
        /// The type of the binding target property.
        /// </param>
        /// <param name="parameter">
        /// The converter parameter to use.
        /// </param>
        /// <param name="culture">
        /// The culture to use in the converter.
        /// </param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null regardless of value, target type, parameter or culture.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null, so a two-way binding writes null back to the source.
            return null;
        }

        #endregion
    }
}

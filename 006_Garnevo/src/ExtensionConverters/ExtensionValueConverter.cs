namespace ExtensionConverters
{
    using System;
    using System.Windows.Data;

    public class ExtensionValueConverter : IValueConverter
    {
        /// <summary>
        /// This is per-instance state, so one converter resource shared across several bindings
        /// also shares this field.
        /// </summary>
        bool hasExtension = false;

        /// <summary>
        /// Settable from XAML where the converter is declared as a resource, and fixed for every
        /// binding that uses that resource.
        /// </summary>
        public bool WithExtension { get; set; }

        /// <summary>
        /// Convert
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
        /// ConvertBack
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

using System;
using System.Globalization;
using System.Windows.Data;

namespace ValueConverters2
{
    /// <summary>
    /// For every input, the binding receives null in both directions.
    /// </summary>
    public class PassthroughValueConverter : IValueConverter
    {
        public object Convert(object a, Type b, object c, CultureInfo d)
        {
            return null;
        }

        public object ConvertBack(object a, Type b, object c, CultureInfo d)
        {
            return null;
        }
    }
}

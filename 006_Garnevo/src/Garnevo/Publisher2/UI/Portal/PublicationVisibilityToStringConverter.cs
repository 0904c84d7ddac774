using System;
using System.Globalization;
using System.Windows.Data;
using Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml;

namespace Garnevo.Publisher2.UI.Portal
{
    /// <summary>
    /// Shows a publication's visibility by its name (Hidden, NonListed, Visible).
    /// </summary>
    class PublicationVisibilityToStringConverter : IValueConverter
    {
        public string Convert(BookVisibility visibility)
        {
            return visibility.ToString();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is BookVisibility ? Convert((BookVisibility)value) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Converts an array of BookVisibility values into an array of the results that
 * PublicationVisibilityToStringConverter.Convert returns for each element. It works for one-way
 * bindings only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml;

namespace Garnevo.Publisher2.UI.Portal
{
    class PublicaitonVisibilityArrayToStringConverter:IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be an Array whose elements cast to BookVisibility. An empty array
            // yields an empty result array.
            IEnumerable<BookVisibility> publicationVisibilities = ((Array) value).Cast<BookVisibility>();
            PublicationVisibilityToStringConverter converter = new PublicationVisibilityToStringConverter();
            return publicationVisibilities.Select(converter.Convert).ToArray();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

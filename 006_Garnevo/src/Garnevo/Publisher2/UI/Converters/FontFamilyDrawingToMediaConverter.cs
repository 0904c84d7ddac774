/*
 * Converts between a GDI+ System.Drawing.FontFamily and a WPF FontFamily by family name, so a
 * binding can show a drawing font family and write a chosen WPF family back.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Garnevo.Publisher2.UI.Converters
{
    public class FontFamilyDrawingToMediaConverter : IValueConverter
    {
        #region IValueConverter members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast accepts null, which then throws at Name; a value of any other type throws
            // at the cast.
            System.Drawing.FontFamily drawinFontFamily = (System.Drawing.FontFamily)value;

           string ff = drawinFontFamily.Name;

            return new FontFamily(ff);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            // Source holds the family name; the System.Drawing constructor throws when no
            // installed font has that name.
            String mediaFontFamily = ((FontFamily)value).Source;

            return new System.Drawing.FontFamily(mediaFontFamily);
        }

        #endregion
    }
}

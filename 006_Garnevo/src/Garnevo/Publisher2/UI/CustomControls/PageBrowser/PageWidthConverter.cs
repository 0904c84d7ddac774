/*
 * Multi-value converter that reports whether a page is portrait or square, returning true when its
 * width is at most its height.
 */
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.CustomControls.PageBrowser
{
    public class PageWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length == 2 && values[0] is double && values[1] is double)
            {
                double width = (double)values[0];
                double height = (double)values[1];
                // Zero or negative sizes yield false before any division. For example, 600 by 800
                // gives 0.75 and so true, while 800 by 600 gives false.
                if (height <= 0.0f || width <= 0.0f) { return false; }
                return (width / height) <= 1;
            }
            else
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}

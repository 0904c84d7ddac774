/*
 * Internal single-value WPF converter for the content editor; Convert and ConvertBack both return
 * null for every value, target type, parameter and culture, so a binding through it receives null.
 */
using System;

using System.Windows.Data;


using Garnevo.Publisher2.Core;
using System.Windows;


namespace Garnevo.Publisher2.UI.ContentEditor
{
    internal class CartItemLayoutConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {             
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {            
            return null;
        }      
    }
}

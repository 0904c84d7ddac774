/*
 * Internal multi-value WPF converter for the content editor; Convert ignores the values array and
 * returns null, and ConvertBack returns a null array rather than one entry per target type.
 */
using System;


using System.Windows.Data;
using Garnevo.Publisher2.Core;
using System.Windows;
using System.Windows.Controls;




namespace Garnevo.Publisher2.UI.ContentEditor
{
    internal class CartItemMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {            
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {            
            return null;
        }      
    }
}

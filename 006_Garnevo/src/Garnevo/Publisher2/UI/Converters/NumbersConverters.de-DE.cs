/*
 * Turns an integer count into a WPF Visibility for one-way bindings. A positive count shows the
 * element, and IsReversed flips that test.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters
{
    using Visibility = System.Windows.Visibility;
    public class ItemsCountToVisibilityConverter : IValueConverter
    {
        public bool IsReversed { get; set; }
        public Visibility FalseVisibility { get; set; }                           
                
        /// <summary>
        /// Hidden elements default to Collapsed, so they take no layout space unless
        /// FalseVisibility is set to something else.
        /// </summary>
        public ItemsCountToVisibilityConverter()
        {
            FalseVisibility = Visibility.Collapsed;
        }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {            
            // The value must be a boxed int. Zero or a negative count gives false, so with
            // IsReversed a count of 0 becomes Visible.
            bool result = (int)value > 0;
            if (IsReversed) result = !result;
            return result ? Visibility.Visible : FalseVisibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }    
}

/*
 * Single-value WPF converter carrying a StringFormat string; both directions return null for any
 * input, so the format text never reaches a result.
 */
using System;

using System.Windows.Data;

namespace FormattingConverters
{
    public class StringFormatConverter : IValueConverter
    {
        /// <summary>
        /// Empty rather than null, so StringFormat reads as empty text until it is assigned.
        /// </summary>
        private string _stringFormat = "";

        public string StringFormat { get => this._stringFormat; set { this._stringFormat = value; } }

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

/*
 * Stores a TimeSpan as its total milliseconds in invariant format, so 1.5 seconds becomes "1500"
 * and null becomes "0". Reading passes the parsed double to TimeSpan.FromMilliseconds.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using System.Globalization;
    using TreeSerializationBase;

    public class TimeSpanFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            var ts = (TimeSpan)(actualValue ?? default(TimeSpan));
            return ts.TotalMilliseconds.ToString(CultureInfo.InvariantCulture);
        }

        public object ConvertFromString(string serializedValue)
        {
            return TimeSpan.FromMilliseconds(double.Parse(serializedValue, CultureInfo.InvariantCulture));
        }
    }
}

/*
 * Both lists are read as TimeSpan offsets. Each DateTime among the bound values is shifted forward
 * by every FalseConverters offset and backward by every TrueConverters offset. The shifted dates
 * are collected without duplicates and returned sorted as an object array. Values that are not
 * DateTime are ignored. Both lists must be set before Convert runs, and every item in them must be
 * a TimeSpan.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace ConverterCollections
{
    internal class MultiConverterPair : IMultiValueConverter
    {
        private ArrayList trueConverters;

        private ArrayList falseConverters;

        public ArrayList TrueConverters
        {
            get
            {
                return this.trueConverters;
            }
            set
            {
                this.trueConverters = value;
            }
        }

        public ArrayList FalseConverters
        {
            get
            {
                return this.falseConverters;
            }
            set
            {
                this.falseConverters = value;
            }
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            ArrayList source = new ArrayList();
            // Example: with a 10:00 input, FalseConverters [1h] and TrueConverters [1h, 0], the
            // results are 11:00, 09:00 and 10:00, returned as 09:00, 10:00, 11:00. The input date
            // itself appears only when a zero offset produces it.
            foreach (DateTime item in values.OfType<DateTime>().ToList<DateTime>())
            {
                foreach (object obj in this.FalseConverters)
                {
                    DateTime dateTime = item.Add((TimeSpan)obj);
                    // Contains compares boxed DateTimes by value. Two inputs a day apart with ±1
                    // day offsets therefore yield their shared middle day only once.
                    if (!source.Contains(dateTime))
                    {
                        source.Add(dateTime);
                    }
                }
                foreach (object obj2 in this.TrueConverters)
                {
                    DateTime dateTime2 = item.Subtract((TimeSpan)obj2);
                    if (!source.Contains(dateTime2))
                    {
                        source.Add(dateTime2);
                    }
                }
            }
            // Every element is a DateTime, so the default ordering is chronological.
            return (from p in source.OfType<object>()
                    orderby p
                    select p).ToArray<object>();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}

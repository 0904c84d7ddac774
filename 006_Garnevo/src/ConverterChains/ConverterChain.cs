/*
 * Feeds a value through the Converters list, with each step's output becoming the next step's
 * input. Items that do not implement IValueConverter are skipped. ConvertBack walks the same
 * converters in reverse order and calls ConvertBack on each. Every step gets the same targetType,
 * parameter and culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace ConverterChains
{
	internal class ConverterChain : IValueConverter
	{
		private ArrayList converters = new ArrayList();

		public ArrayList Converters
		{
			get
			{
				return this.converters;
			}
			set
			{
				this.converters = value;
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Aggregate is seeded with value, so an empty or all-skipped list returns value
			// unchanged.
			return this.Converters.OfType<IValueConverter>().Aggregate(value, delegate(object current, IValueConverter converter)
			{
				return converter.Convert(current, targetType, parameter, culture);
			});
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			List<IValueConverter> testCollection = this.Converters.OfType<IValueConverter>().ToList<IValueConverter>();

			// The list is reversed so that the last forward converter is undone first.
			return testCollection.ToList<IValueConverter>().Reverse<IValueConverter>().Aggregate(value, delegate(object current, IValueConverter converter)
			{
				return converter.ConvertBack(current, targetType, parameter, culture);
			});
		}
	}
}

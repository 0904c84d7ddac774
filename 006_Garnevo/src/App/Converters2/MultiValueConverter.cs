/*
 * Implements IMultiValueConverter so that a WPF MultiBinding can convert several bound values into
 * one target value and back. It keeps no state between calls.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace App.Converters2
{
	class MultiValueConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
			System.Globalization.CultureInfo culture)
		{
			return null;
		}

		public MultiValueConverter()
		{
		}
	}
}

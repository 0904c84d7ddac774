/*
 * Implements WPF's IValueConverter: Convert maps a bound source value to the target, and
 * ConvertBack maps target edits back to the source.
 */
namespace PlaceholderConverters
{
	public class PlaceholderValueConverter : System.Windows.Data.IValueConverter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return null;
		}

		/// <summary>
		/// The public parameterless constructor is what lets XAML create this converter, for
		/// example as a resource.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PlaceholderValueConverter()
		{
		}
	}
}

/*
 * Implements WPF's IValueConverter, so a binding can run a level value through Convert on its way
 * to the target and through ConvertBack on its way back.
 */
namespace Garnevo.Publisher2.UI.CustomControls.TOC
{
    public class LevelToIndentConverter : System.Windows.Data.IValueConverter
    {
		/// <summary>
		/// Receives the bound source value together with the binding's optional ConverterParameter
		/// and culture.
		/// </summary>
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

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LevelToIndentConverter()
		{
		}
	}
}

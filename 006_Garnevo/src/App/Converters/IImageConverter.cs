/*
 * Converts a WPF BitmapSource to a string, and ConvertBack goes the other way.
 */
using System.Windows.Media.Imaging;

namespace App.Converters
{
	internal interface IImageConverter
	{
		string Convert(BitmapSource image);
		BitmapSource ConvertBack(string data);
	}
}

using System.Globalization;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

namespace CurrencyFormatting
{
	internal static class CurrencyFormatExtensions
	{
		/// <summary>
		/// The amount with the currency's decimal places and separators, put into its format string
		/// ("{0}" stands for the number) when it has one.
		/// </summary>
		public static string Format(this ICurrencyFormat format, decimal value)
		{
			NumberFormatInfo numberFormat = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
			numberFormat.NumberDecimalSeparator = ToText(format.GetDecimalSeparator());
			numberFormat.NumberGroupSeparator = ToText(format.GetThousandsSeparator());
			string number = value.ToString("N" + format.GetDecimalPlaces(), numberFormat);
			return string.IsNullOrEmpty(format.FormatString) ? number : string.Format(format.FormatString, number);
		}

		private static string ToText(CurrencySeparator separator)
		{
			return separator == CurrencySeparator.Dot ? "." : separator == CurrencySeparator.Space ? " " : ",";
		}
	}
}

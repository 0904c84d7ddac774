/*
 * Describes currency formatting: the number of decimal places, the decimal and thousands
 * separators, and a read-only format string.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

namespace CurrencyFormatting
{
    internal interface ICurrencyFormat
    {
        int GetDecimalPlaces();

        CurrencySeparator GetDecimalSeparator();

        string FormatString { get; }

        CurrencySeparator GetThousandsSeparator();
    }
}

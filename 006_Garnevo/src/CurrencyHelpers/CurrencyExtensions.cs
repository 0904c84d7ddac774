/*
 * Adds a FormatSeparator extension to CurrencySeparator, and it returns null for every separator.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;

namespace CurrencyHelpers
{
    public static class CurrencyExtensions
    {
        public static string FormatSeparator(this CurrencySeparator sep)
        {
            return null;
        }
    }
}

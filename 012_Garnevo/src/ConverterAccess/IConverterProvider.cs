/*
 * Supplies a single IValueConverter to whoever needs value conversion.
 */
namespace ConverterAccess
{
    public interface IConverterProvider
    {
        Converters.IValueConverter ValueConverter { get; }
    }
}

/*
 * Shared number format with a comma decimal separator, so 1.5 is written as "1,5" and read back
 * from that form.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase
{
    using System.Globalization;

    public static class DefaultTuning
    {
        public static readonly NumberFormatInfo NumberParsingInfo =
            new NumberFormatInfo
            {
                NumberDecimalSeparator = ","
            };
    }
}

/*
 * Color converter variant that leaves out the alpha byte and writes only the red, green and blue
 * hex pairs.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    internal class RGBColorFieldValueConverter : ColorFieldValueConverter
    {
        public override bool UseAlpha
        {
            get { return false; }
        }
    }
}

/*
 * Writes a Point as "X;Y", so (3, -4) becomes "3;-4", and parses each part back with int.Parse
 * under the current culture.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using System.Drawing;
    using TreeSerializationBase;

    public class PointFieldValueConverter : IFieldValueConverter
    {
        private const string Separator = ";";

        public string ConvertToString(object actualValue)
        {
            var value = (Point)actualValue;

            return string.Format("{1}{0}{2}", Separator, value.X, value.Y);
        }

        public object ConvertFromString(string serializedValue)
        {
            if (string.IsNullOrEmpty(serializedValue)) return null;

            string[] parts = serializedValue.Split(new[] { Separator }, StringSplitOptions.None);
            // Any part count other than two returns null instead of a Point.
            if (parts.Length != 2) return null;

            return new Point(int.Parse(parts[0]), int.Parse(parts[1]));
        }
    }
}

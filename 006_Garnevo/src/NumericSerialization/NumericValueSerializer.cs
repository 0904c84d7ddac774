/*
 * Implements TypeSerialization.ITypeSerializer and keeps one NumberFormatInfo that all instances
 * share. The static constructor builds it once, before the class is first used.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Globalization;

namespace NumericSerialization
{
    class NumericValueSerializer : TypeSerialization.ITypeSerializer
    {
        static NumericValueSerializer()
        {
			NumberFormatInfo format;

			format = new NumberFormatInfo();
			// The format is a new instance rather than one taken from the current culture, so the
			// separator does not change with machine settings.
			format.NumberDecimalSeparator = ".";

			NumericValueSerializer.numberFormat = format;
        }

        public bool IsSerializable(Type type)
        {
			return true;
        }

        public string SerializeValue(object value)
        {
			return null;
        }

        /// <summary>
        /// Assigned only in the static constructor and read-only afterwards.
        /// </summary>
        private static readonly NumberFormatInfo numberFormat;
    }
}

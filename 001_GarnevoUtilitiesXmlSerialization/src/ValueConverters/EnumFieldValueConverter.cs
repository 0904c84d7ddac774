namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using TreeSerializationBase;

    /// <summary>
    /// Converts between enum and string values.
    /// </summary>
    public class EnumFieldValueConverter : IFieldValueConverter
    {
        /// <summary>
        /// Cached once for the assignability check in the constructor.
        /// </summary>
        private static readonly Type m_BaseEnumType = typeof(Enum);
        private readonly Type m_EnumType;

        /// <summary>
        /// Kind of conversion.
        /// </summary>
        /// <remarks>
        /// Gets and sets whether to use underlying numeric value, or use enum name (default false). 
        /// </remarks>
        public bool UseUnderlyingType { get; set; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="enumType">Type of enum that is handled by this instance of converter.</param>
        public EnumFieldValueConverter(Type enumType)
        {
            if (!m_BaseEnumType.IsAssignableFrom(enumType))
                throw new ArgumentException(
                    string.Format("Given type '{0}' is not derived from type '{1}'.", enumType.Name, m_BaseEnumType.Name));

            m_EnumType = enumType;
        }

        public string ConvertToString(object actualValue)
        {
            // Numeric mode converts the value to the enum's underlying integral type and reuses
            // that type's converter. For example, a byte-backed enum member with value 3 is
            // written as "3".
            if (UseUnderlyingType)
            {
                Type underlyingType = Enum.GetUnderlyingType(m_EnumType);
                IFieldValueConverter valueConverter = ValueConverterFactory.CreateConverterForType(underlyingType);

                var value = Convert.ChangeType(actualValue, underlyingType);
                return valueConverter.ConvertToString(value);
            }
            else
                return Enum.Format(m_EnumType, actualValue, "G");
        }

        public object ConvertFromString(string serializedValue)
        {
            if (UseUnderlyingType)
            {
                Type underlyingType = Enum.GetUnderlyingType(m_EnumType);
                IFieldValueConverter valueConverter = ValueConverterFactory.CreateConverterForType(underlyingType);

                object value = valueConverter.ConvertFromString(serializedValue);
                // Enum.ToObject accepts numbers that match no named member, so such values survive
                // a round trip.
                return Enum.ToObject(m_EnumType, value);
            }
            else
                return Enum.Parse(m_EnumType, serializedValue);
        }
    }
}

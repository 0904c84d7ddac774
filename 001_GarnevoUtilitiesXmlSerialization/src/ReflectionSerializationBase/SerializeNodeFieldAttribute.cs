/*
 * Attribute for a field or property that carries its node name, placement flags and an optional
 * value converter. Assigning ConverterType checks the type and creates one converter instance,
 * which is exposed through ValueConverter. Until then ValueConverter stays null.
 */
namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System;
    using System.Reflection;
    using TreeSerializationBase;

    /// <summary>
    /// Marks any public or private field or property as an XML element or XML attribute,
    /// depends of value type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    [Obfuscation(Exclude = true)]
    public class SerializeNodeFieldAttribute : SerializeAttributeBase, IValueConverterHost
    {
        private Type _ConverterType;

        public string NodeFieldName { get; set; }

        public bool AsTreeNode { get; set; }

        public bool ValueAsNodeContent { get; set; }

        public System.Type ConverterType
        {
            get { return _ConverterType; }
            set
            {
                // A null or unchanged type is skipped, so the existing converter instance is kept
                // and no new one is created.
                if (Equals(_ConverterType, value) || value == null) return;

                _ConverterType = value;

                initValueConverter(value);
            }
        }

        public IFieldValueConverter ValueConverter { get; private set; }

        public SerializeNodeFieldAttribute()
        {
            NodeFieldName = string.Empty;
        }

        /// <summary>
        /// Initializes value usage descriptors copying derived instance.
        /// </summary>
        private void initValueConverter(System.Type converterType)
        {
            // Types that do not implement IFieldValueConverter are rejected before any instance is
            // made. Activator.CreateInstance then also needs a public parameterless constructor on
            // the type.
            if (!converterType.DeriveFromConverter())
                throw new ArgumentException(
                    string.Format("Converter type must implement {0} interface!",
                        typeof(IFieldValueConverter)),
                    "converterType");

            ValueConverter = (IFieldValueConverter)Activator.CreateInstance(converterType);
        }
    }
}

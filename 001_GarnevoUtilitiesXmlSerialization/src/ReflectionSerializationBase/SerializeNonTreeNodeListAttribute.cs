/*
 * Attribute for a list whose items are leaf nodes. It carries the required item node name and an
 * optional value converter applied to each item. The name is checked in the constructor. Assigning
 * ConverterType checks the type and creates the converter exposed through ValueConverter.
 * ListNodeName and ListNodeSet come from the list base attribute.
 */
namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System;
    using System.Reflection;
    using TreeSerializationBase;

    /// <summary>
    /// Marks XML element as a list of non-tree nodes (nodes are not allowed to have children).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    [Obfuscation(Exclude = true)]
    public class SerializeNonTreeNodeListAttribute : SerializeListAttribute, IValueConverterHost
    {
        private Type _ConverterType;

        public string ListElementNodeName { get; set; }

        public System.Type ConverterType
        {
            get { return _ConverterType; }
            set
            {
                // A null or unchanged type is skipped, keeping the converter instance already
                // created.
                if (Equals(_ConverterType, value) || value == null) return;

                _ConverterType = value;

                initValueConverter(value);
            }
        }

        public IFieldValueConverter ValueConverter { get; private set; }

        public SerializeNonTreeNodeListAttribute(string listElementNodeName)
        {
            initListElementNodeName(listElementNodeName);
        }

        private void initListElementNodeName(string listElementNodeName)
        {
            // Null or empty names throw here, so each instance starts with an item node name. The
            // public setter itself does no such check.
            if (string.IsNullOrEmpty(listElementNodeName))
                throw new ArgumentException("List element node name must be defined!", "listElementNodeName");

            ListElementNodeName = listElementNodeName;
        }

        /// <summary>
        /// Initializes value usage descriptors copying derived instance.
        /// </summary>
        private void initValueConverter(System.Type converterType)
        {
            // Rejects types that do not implement IFieldValueConverter. Activator.CreateInstance
            // also needs a public parameterless constructor on the type.
            if (!converterType.DeriveFromConverter())
                throw new ArgumentException(
                    string.Format("Converter type must implement {0} interface!",
                        typeof(IFieldValueConverter)),
                    "converterType");

            ValueConverter = (IFieldValueConverter)Activator.CreateInstance(converterType);
        }
    }
}

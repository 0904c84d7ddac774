namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Marks any class as an XML element. Optionally specifies an XML name for the element.
    /// If XML name is not specified, the field/property name is used as an XML element name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface,
        AllowMultiple = true, Inherited = false)]
    [Obfuscation(Exclude = true)]
    public class SerializeTreeNodeAttribute : SerializeAttributeBase
    {
        /// <summary>
        /// Stays null unless a descriptor type is assigned.
        /// </summary>
        private Type _NodeDescriptorType;

        /// <summary>
        /// The attribute is declared with Inherited = false, so a derived type does not pick up
        /// this name and needs its own attribute.
        /// </summary>
        public string TreeNodeName { get; set; }

        public string TypeFieldName { get; set; }

        public bool TypeFieldAsTreeNode { get; set; }

        /// <summary>
        /// Any object which can modify tree nodes at serialization/deserialization time.<br/>
        /// It must derive from <see cref="INodeTypeDescriptor"/>.
        /// </summary>
        public System.Type NodeDescriptorType
        {
            get { return _NodeDescriptorType; }
            set
            {
                // Validation runs on assignment, so a wrong descriptor type fails as soon as the
                // attribute is read through reflection, not later during serialization.
                if (!value.DeriveFromTypeDescriptor())
                    throw new ArgumentException(string.Format("Type must derive from '{0}'", typeof(INodeTypeDescriptor)), "value");

                _NodeDescriptorType = value;
            }
        }

        public SerializeTreeNodeAttribute()
        {
            TreeNodeName = string.Empty;
        }
    }
}

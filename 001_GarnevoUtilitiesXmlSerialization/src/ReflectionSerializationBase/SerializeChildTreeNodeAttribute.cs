namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Marks any public or private field or property as an XML element and optionally specifies it XML name.
    /// If XML name is not specified, the field/property name is used as an XML element name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    [Obfuscation(Exclude = true)]
    public class SerializeChildTreeNodeAttribute : SerializeAttributeBase
    {
        /// <summary>
        /// Defaults to empty rather than null. The summary states that the member name is used when
        /// no alternate name is given.
        /// </summary>
        public string AlternateTreeNodeName { get; set; }

        public SerializeChildTreeNodeAttribute()
        {
            AlternateTreeNodeName = string.Empty;
        }
    }
}

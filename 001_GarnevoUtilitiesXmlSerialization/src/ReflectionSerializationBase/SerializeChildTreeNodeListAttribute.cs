namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Marks any public or private collection as an XML element list and optionally specifies it XML name.
    /// Each collection item XML name is resolved from its type name (type name casted to camel case).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    [Obfuscation(Exclude = true)]
    public class SerializeChildTreeNodeListAttribute : SerializeListAttribute
    {
        /// <summary>
        /// Defaults to empty rather than null. Item names still come from each item's type name,
        /// whatever this is set to.
        /// </summary>
        public string AlternateTreeNodeName { get; set; }

        public SerializeChildTreeNodeListAttribute()
        {
            AlternateTreeNodeName = string.Empty;
        }
    }
}

using System;
using System.Reflection;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    /// <summary>
    /// Class <c>SerializeEnumAttribute</c> indicates that some aspects of properties in decorated types might be affected during the process of serialization or deserialization.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude=true)]
    [AttributeUsage(
        AttributeTargets.Enum,
        AllowMultiple = true,
        Inherited = false)]
    public class SerializeEnumAttribute : SerializeAttributeBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether "underlying type" property is used when serializing or deserializing.
        /// </summary>
        public bool UseUnderlyingType
        {
            // It defaults to false. Because AllowMultiple is true, one enum can carry several of
            // these attributes, each with its own ConfigurationName and setting.
            get;
            set;
        }
    }
}

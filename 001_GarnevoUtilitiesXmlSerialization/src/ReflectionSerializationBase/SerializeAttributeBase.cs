using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    /// <summary>
    /// Class <c>SerializeAttributeBase</c> is the base class of serialization attributes.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public abstract class SerializeAttributeBase : Attribute
    {
        /// <summary>
        /// Gets or sets the configuration name.
        /// </summary>
        /// <value>The configuration name of the serialization attribute.</value>
        public string ConfigurationName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializeAttributeBase"/> class.
        /// </summary>
        protected SerializeAttributeBase()
        {
            // initialize configuration name
            // with default value
            ConfigurationName = string.Empty;
        }
    }
}

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Marks any public or private field or property as XML node content.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property,
        AllowMultiple = true, Inherited = true)]
    public class SerializeNodeContentAttribute : SerializeAttributeBase
    {
    }
}

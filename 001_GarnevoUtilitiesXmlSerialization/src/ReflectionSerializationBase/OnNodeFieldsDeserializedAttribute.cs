using System;
using System.Reflection;
using System.Linq;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    /// <summary>
    /// Class <c>OnNodeFieldsDeserializedAttribute</c> indicates that the decorated method to be executed after the fields of a node had been deserialized from xml.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude=true)]
    [AttributeUsage(
        AttributeTargets.Method,
        AllowMultiple = true,
        Inherited = true)]
    public class OnNodeFieldsDeserializedAttribute : SerializeAttributeBase
    {
    }
}

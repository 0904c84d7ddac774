/*
 * Class, struct or interface attribute for reflection-based XML serialization that names a type's
 * tree node, its type field and a node descriptor type. Because Inherited = false, derived types
 * do not inherit it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
    public class SerializeTreeNodeAttribute : SerializeAttributeBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SerializeTreeNodeAttribute()
        {
        }

        public string TreeNodeName { get; set; }
        public string TypeFieldName { get; set; }
        public bool TypeFieldAsTreeNode { get; set; }
        /// <summary>
        /// Only stored as a Type here; unlike ConverterType on the field attribute, setting it
        /// creates no instance.
        /// </summary>
        public Type NodeDescriptorType { get; set; }
    }
}

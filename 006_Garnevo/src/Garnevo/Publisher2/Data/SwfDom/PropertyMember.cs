/*
 * Describes one "variable" child node of a class description. It maps the name, type, arrayType,
 * constructor, enum, hasDefaultValue, embed and order fields onto properties. Their private
 * setters leave them settable only from inside the class or through reflection.
 */
using System;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.Data.SwfDom
{
    [ReflectionSerializationBase.SerializeTreeNode( TreeNodeName = "variable" )]
    public class PropertyMember
    {
        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "name" )]
        internal String Name { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "type" )]
        internal String Type { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "arrayType" )]
        internal String ArrayType { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "constructor" )]
        internal String Constructor { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "enum" )]
        internal String Enum { get; private set; }

        /// <summary>
        /// The hasDefaultValue field maps to a property named ArrayHasDefaultValue, and it stays
        /// false until a value is assigned.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "hasDefaultValue" )]
        internal Boolean ArrayHasDefaultValue { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "embed" )]
        internal String EmbedMemberValue { get; private set; }

        /// <summary>
        /// The order field is kept as raw text in EnumOrder rather than parsed to a number.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "order" )]
        internal String EnumOrder { get; private set; }

        /// <summary>
        /// Leaves every property at its default: null strings and a false flag.
        /// </summary>
        public PropertyMember()
        { }

        public PropertyMember( String name, String typeName )
        {
        }

        public override String ToString()
        {
            // Returns Name as is, so a member whose name was never set yields null.
            return Name;
        }
    }
}

/*
 * Implements TypeSerialization.ITypeSerializer and keeps the lower-case literals "true" and
 * "false" as private constants. IsSerializable returns true for any type.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace ValueSerialization
{
    class PrimitiveValueSerializer : TypeSerialization.ITypeSerializer
    {
        private const string TrueString = "true";
        private const string FalseString = "false";

        public bool IsSerializable(Type type)
        {
			return true;
        }

        public string SerializeValue(object value)
        {
			return null;
        }
    }
}

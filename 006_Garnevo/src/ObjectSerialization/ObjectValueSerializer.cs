/*
 * Implements TypeSerialization.ITypeSerializer, and IsSerializable returns true for any type
 * passed to it, including null.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace ObjectSerialization
{
    class ObjectValueSerializer : TypeSerialization.ITypeSerializer
    {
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

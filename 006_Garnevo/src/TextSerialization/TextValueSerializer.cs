/*
 * Implements TypeSerialization.ITypeSerializer, and IsSerializable accepts every type because it
 * returns true without checking its argument.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace TextSerialization
{
    class TextValueSerializer : TypeSerialization.ITypeSerializer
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

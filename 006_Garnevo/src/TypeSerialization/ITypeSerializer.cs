/*
 * Tells whether a Type can be serialized, and turns a value into a string.
 */
using System;

namespace TypeSerialization
{
    internal interface ITypeSerializer
    {
        bool IsSerializable(Type type);

        string SerializeValue(object value);
    }
}

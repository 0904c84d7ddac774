using System;
using TypeSerialization;

namespace Serialization4
{
    internal class ValueSerializer : ITypeSerializer
    {
        /// <summary>
        /// Returns true for every type passed in.
        /// </summary>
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

using System;
using Naming;

namespace ConverterDescriptors
{
    internal class TypeNameResolver : TypeNameRegistry
    {
        protected override string GetNameForType(Type type)
        {
            return null;
        }

        protected override string GetTypeForName(string name)
        {
            return null;
        }
    }
}

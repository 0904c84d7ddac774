/*
 * Registry subclass whose type-to-name and name-to-type overrides both return null for every
 * input.
 */
namespace Resolution.TypeNames
{
    using System;

    using Naming;

    internal class TypeNameResolver : TypeNameRegistry
    {
        public TypeNameResolver()
        {
        }

        protected override string GetNameForType(Type asType)
        {
            return null;
        }

        protected override string GetTypeForName(string val)
        {
            return null;
        }
    }
}

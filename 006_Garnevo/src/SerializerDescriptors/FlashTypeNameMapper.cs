/*
 * Type name mapper named by the flash settings attributes; both of its lookups return null
 * whatever they are given.
 */
using System;

namespace SerializerDescriptors
{
    using Naming;

    internal class FlashTypeNameMapper : TypeNameRegistry
    {
        protected override string GetTypeForName(string a) { return null; }
        protected override string GetNameForType(System.Type a) { return null; }
    }
}

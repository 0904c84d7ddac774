/*
 * Maps a type to its short name, and maps a name back to a qualified name in DiscoveryNode's
 * namespace.
 */
using System;
using Discovery.Base;
using Naming;

namespace Discovery.NameMapping
{
    internal class TypeNameResolver : TypeNameRegistry
    {
        protected override string GetNameForType(Type type)
        {
            return type == null ? null : type.Name;
        }

        protected override string GetTypeForName(string name)
        {
            // Null or empty names pass through unchanged; "X" becomes "Discovery.Base.X".
            return string.IsNullOrEmpty(name) ? name : typeof(DiscoveryNode).Namespace + "." + name;
        }
    }
}

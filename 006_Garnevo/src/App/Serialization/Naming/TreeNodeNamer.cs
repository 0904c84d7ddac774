/*
 * Maps types to names and names back to types, for the node descriptor that TreeEntry's
 * serialization attribute names.
 */
using System;
using Naming;

namespace App.Serialization.Naming
{
    class TreeNodeNamer : TypeNameRegistry
    {
        protected override string GetNameForType(Type type)
        {
            return default(string);
        }

        protected override string GetTypeForName(string content)
        {
            return default(string);
        }
    }
}

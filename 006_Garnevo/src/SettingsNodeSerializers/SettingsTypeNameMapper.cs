/*
 * Both overridden lookups of this TypeNameRegistry subclass return null for every argument.
 */
using System;

namespace SettingsNodeSerializers
{
    using Naming;

    internal class SettingsTypeNameMapper : TypeNameRegistry
    {
        protected override string GetTypeForName(string a) { return null; }
        protected override string GetNameForType(System.Type a) { return null; }
    }

}

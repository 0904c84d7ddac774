/*
 * Derives from Naming.TypeNameRegistry and overrides its two protected methods: one maps a Type to
 * a name, and the other maps a name back to a string.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace TypeNameResolution2
{
    class TypeNameResolver : Naming.TypeNameRegistry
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

/*
 * Contract for mapping a Type to a name and back again.
 */
using System;

namespace App.Serialization
{
    public interface ITypeResolver
    {
        string GetTypeName(Type T2);
        Type ResolveType(string DisaplayName);
    }
}

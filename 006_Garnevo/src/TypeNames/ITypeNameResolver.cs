/*
 * Maps a Type to a name string, and a name back to a Type.
 */
using System;

namespace TypeNames
{
    public interface ITypeNameResolver
    {
        string GetTypeName(Type type);

        Type GetTypeFromName(string name);
    }
}

/*
 * Supplies names to a TypeNameRegistry, using each type's bare Name without its namespace.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Naming;

namespace Descriptors2
{
    class TypeNameResolver : TypeNameRegistry
    {
        protected override string GetNameForType(System.Type type)
        {
            // Types with the same Name in different namespaces get the same string.
            return type.Name;
        }

        protected override string GetTypeForName(string typeName)
        {
            return base.GetTypeForName(typeName);
        }
    }
}

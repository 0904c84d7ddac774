namespace TypeMappings
{
    /// <summary>
    /// Resolves the "Type" field of the stored property nodes (Filters.PropertyBase): each type is
    /// stored under its full name.
    /// </summary>
    internal class TypeRegistry : Naming.TypeNameRegistry
    {
    }
}

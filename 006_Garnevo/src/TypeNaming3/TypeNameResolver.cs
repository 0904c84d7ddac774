namespace TypeNaming3
{
    using System;
    using Naming;

    /// <summary>
    /// Maps types to the names under which they are stored, and back.
    /// </summary>
    class TypeNameResolver : TypeNameRegistry
    {
        /// <remarks/>
        public TypeNameResolver()
        {

        }

        /// <remarks/>
        protected override string GetNameForType(Type type)
        {
            // Always null, so no type gets a stored name from this override.
            return null;
        }

        /// <remarks/>
        protected override string GetTypeForName(string name)
        {
            // Always null, so no stored name maps back to a type here.
            return null;
        }
    }
}

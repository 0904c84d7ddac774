using System;

namespace PropertySetComparison
{
    /// <summary>
    /// A property of a dynamically built type: its name and value type. Two properties with the
    /// same name and type are equal, so a PropertySet of them works as a value key.
    /// </summary>
    internal class DynamicProperty : IEquatable<DynamicProperty>
    {
        public DynamicProperty(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public Type Type { get; }

        public bool Equals(DynamicProperty other)
        {
            return other != null && other.Name == Name && other.Type == Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DynamicProperty);
        }

        public override int GetHashCode()
        {
            return (Name == null ? 0 : Name.GetHashCode()) ^ (Type == null ? 0 : Type.GetHashCode());
        }
    }
}

/*
 * Editor roles, marked to serialize by their underlying type; ContentEditor is three.
 */
using Garnevo.Utilities.XmlSerialization;

namespace EditorRoles
{
    [ReflectionSerializationBase.SerializeEnum(UseUnderlyingType = true)]
    internal enum EditorRole
    {
        Unknown = 0,
        ContentEditor = 3
    }
}

namespace ObjectMembers
{
    /// <summary>
    /// The value of one member of a schema object: a typed property value or a nested class node.
    /// </summary>
    internal interface IObjectMemberValue
    {
    }
}

namespace App.Sessions.Certificates
{
    /// <summary>
    /// A group in the tree that a SWF element builds of its configuration properties.
    /// </summary>
    internal class GroupNode
    {
    }
}

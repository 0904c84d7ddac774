namespace Notifications4
{
    /// <summary>
    /// The properties a node inspector gives for a binding (NodeInspection.INodeInspector.GetProperties).
    /// </summary>
    internal class Notification
    {
    }
}

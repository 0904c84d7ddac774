namespace Sessions
{
    /// <summary>
    /// The window session a publish panel or import dialog works in.
    /// </summary>
    internal class Session
    {
    }
}

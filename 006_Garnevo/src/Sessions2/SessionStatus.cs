namespace SessionStates
{
    /// <summary>
    /// Where a session stands (ISessionHost.GetState).
    /// </summary>
    internal enum SessionStatus
    {
        Stopped,
        Started,
        Paused
    }

    /// <summary>
    /// The edition a session runs under (ISessionHost.GetClock).
    /// </summary>
    internal class Edition
    {
    }
}

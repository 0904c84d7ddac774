namespace LoadStates
{
    /// <summary>
    /// Normal is zero, the default state.
    /// </summary>
    public enum LoadState
    {
        Normal = 0,
        Loading = 1,
        Error = 2
    }
}

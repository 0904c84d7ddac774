namespace BuildConfigurations
{
    /// <summary>
    /// The build the program runs as; the log sinks write their entries for it.
    /// </summary>
    public enum BuildConfiguration
    {
        Default,
        Debug
    }
}

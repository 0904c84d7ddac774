namespace ___codefort
{
    /// <summary>
    /// An exception that names its own error type for reports.
    /// </summary>
    internal interface ITypedException
    {
        string Type { get; }
    }

    /// <summary>
    /// The same contract under the name some exceptions use.
    /// </summary>
    internal interface IExceptionType : ITypedException
    {
    }
}

namespace OperationTypes
{
    /// <summary>
    /// The kind of operation a traced type is counted under (OperationRegistry).
    /// </summary>
    public enum OperationKind
    {
        Default
    }
}

/*
 * Operation outcomes; Unknown is zero, so it is the default.
 */
namespace OperationResults
{
    public enum OperationResult
    {
        Unknown = 0,
        Success = 1,
        Cancel = 2
    }
}

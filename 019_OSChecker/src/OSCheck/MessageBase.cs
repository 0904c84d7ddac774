/*
 * Common base for the message kinds stored in an OSCheckResult.
 */
namespace OSChecker.OSCheck
{
    public abstract class MessageBase
    {
    }
}

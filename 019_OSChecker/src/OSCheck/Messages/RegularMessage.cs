/*
 * A plain text message shown as a single label row.
 */
namespace OSChecker.OSCheck.Messages
{
    internal class RegularMessage : MessageBase
    {
        public string Message { get; private set; }

        public RegularMessage(string message)
        {
            Message = message;
        }
    }
}

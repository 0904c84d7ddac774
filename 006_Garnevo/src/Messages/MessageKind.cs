/*
 * Message kinds numbered zero to four, with Normal as the default.
 */
namespace Messages
{
    internal enum MessageKind
    {
        Normal = 0,
        Success = 1,
        Error = 2,
        Debug = 3,
        Link = 4
    }
}

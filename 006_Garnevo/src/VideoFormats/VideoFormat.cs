/*
 * Video formats: Html5 as one and Flash as two, so zero names no member.
 */
namespace VideoFormats
{
    internal enum VideoFormat
    {
        Html5 = 1,
        Flash = 2
    }
}

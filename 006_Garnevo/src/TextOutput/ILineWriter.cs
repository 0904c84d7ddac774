/*
 * Writes one line of text for each call.
 */
namespace TextOutput
{
    internal interface ILineWriter
    {
        void WriteLine(string line);
    }
}

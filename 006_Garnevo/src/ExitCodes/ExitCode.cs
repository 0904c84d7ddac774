/*
 * Exit codes with a single member, Cancel, equal to three; zero names no member.
 */
namespace ExitCodes
{
    public enum ExitCode
    {
        Cancel = 3
    }
}

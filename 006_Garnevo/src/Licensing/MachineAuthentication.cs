// Plain stand-in of the licence server's machine authentication: see README.
namespace Licensing
{
    /// <summary>
    /// This machine's authentication at the licence server. The licence server is not reached (its
    /// stand-in always refuses), so the machine has no id.
    /// </summary>
    internal static class MachineAuthentication
    {
        public static long? MachineId
        {
            get { return null; }
        }
    }
}

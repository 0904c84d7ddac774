using System.Text;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// Values the program's parts share.
    /// </summary>
    internal static class AuxLib
    {
        /// <summary>
        /// The encoding FTP commands are sent in unless the user picks another.
        /// </summary>
        public static readonly Encoding DefaultFtpEncoding = Encoding.UTF8;
    }
}

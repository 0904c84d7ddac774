namespace Garnevo.Publisher2.Translations.Logic.Ftp.FtpBase
{
    /// <summary>
    /// The texts of the FTP upload errors.
    /// </summary>
    internal static class FtpExceptions
    {
        public static string FtpGeneralRecomendation { get { return "Check the FTP server address, your user name and password and the connection to the server, then try again."; } }

        public static string Ftpoperationwasinterruptedbecauseofexceptionalstate { get { return "The FTP operation was interrupted because of an exceptional state."; } }
    }
}

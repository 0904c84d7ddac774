namespace Garnevo.Publisher2.Translations.ViewModels.Ftp
{
    /// <summary>
    /// The texts of the FTP settings page.
    /// </summary>
    internal static class FtpSettingsPageViewModelRes
    {
        public static string Header { get { return "FTP server"; } }
        public static string Connecting { get { return "Connecting..."; } }
        public static string CheckConnectionSuccessful { get { return "The connection to the server works."; } }
        public static string ConnectionWithGivenParameters { get { return "Connection with the given parameters:"; } }
        public static string Successful { get { return "successful"; } }
        public static string Failed { get { return "failed"; } }
        public static string ValidationHostRequired { get { return "Enter the server's host name."; } }
        public static string ValidationHostNameLength { get { return "The host name is longer than 255 characters."; } }
        public static string ValidationInvalidHostName { get { return "The host name is not valid."; } }
        public static string ValidationInvalidPort { get { return "The port must be a number from 0 to 65535."; } }
    }

    /// <summary>
    /// The texts of the FTP publishing page.
    /// </summary>
    internal static class FtpPublishSettingsPageViewModelRes
    {
        public static string ValidationPathRequired { get { return "Choose the folder to publish to."; } }
        public static string ValidationFilesFolderNameRequired { get { return "Enter the name of the files folder."; } }
        public static string ValidationFilesFolderLength { get { return "The files folder name is longer than 255 characters."; } }
        public static string ValidationHtmlIndexFileNameRequired { get { return "Enter the name of the index page."; } }
        public static string ValidationIndexFileLength { get { return "The index page name is longer than 255 characters."; } }
        public static string ValidationHtmlIndexFileEncodingRequired { get { return "Choose the encoding of the index page."; } }
        public static string ValidationAssetsFolderNameRequired { get { return "Enter the name of the assets folder."; } }
    }
}

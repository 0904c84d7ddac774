using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using App.Expressions;
using Garnevo.Publisher2.Logic.Ftp;
using log4net;
using ___codefort;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// Change args built once from an expression such as m => m.Host.
    /// </summary>
    internal static class ObservableHelper
    {
        public static PropertyChangedEventArgs CreateArgs<T>(Expression<Func<T, object>> property)
        {
            return NotifyPropertyBase.CreateChangedArgsFor(property);
        }
    }

    /// <summary>
    /// Writes handled errors to the program's log.
    /// </summary>
    internal static class ErrorLogger
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ErrorLogger));

        public static void Exception(Exception error)
        {
            LogException(error);
        }

        public static void LogException(Exception error)
        {
            LogException(error, ErrorSeverityLevel.High, false);
        }

        /// <summary>
        /// High goes to the log as an error, Warning as a warning, Low as information; the flag marks
        /// errors the user was told of.
        /// </summary>
        public static void LogException(Exception error, ErrorSeverityLevel severity, bool isReported)
        {
            string message = isReported ? "Reported: " + error.Message : error.Message;
            if (severity == ErrorSeverityLevel.High) log.Error(message, error);
            else if (severity == ErrorSeverityLevel.Warning) log.Warn(message, error);
            else log.Info(message, error);
        }

        // Errors of the book model (Book.SetCover): logged, or logged and shown to the user.

        public static void Log(Exception error)
        {
            LogException(error);
        }

        /// <summary>
        /// Logs the error at the level and shows it in a message box, waiting for the user when
        /// modal.
        /// </summary>
        public static void Show(Exception error, LogLevel level, bool modal)
        {
            LogException(error, (ErrorSeverityLevel)level, true);
            var message = Garnevo.Publisher2.UITools.MessageBoxes.Message.FromException(error);
            if (modal) message.ShowDialog();
            else message.Show();
        }
    }

    /// <summary>
    /// Checks folder paths and names the user types for the upload.
    /// </summary>
    internal static class FolderPathValidator
    {
        // The characters no file or folder name may hold on the servers and systems the program
        // publishes to, whatever this machine allows.
        private static readonly char[] InvalidNameChars = Path.GetInvalidFileNameChars().Union("\\/:*?\"<>|").ToArray();

        public static bool IsValidName(string name, out string message)
        {
            message = name.IndexOfAny(InvalidNameChars) >= 0 ? "The name contains characters that are not allowed." : string.Empty;
            return message.Length == 0;
        }

        /// <summary>
        /// A path of names separated by slashes; each name must be valid.
        /// </summary>
        public static bool IsValidPath(string path, out string message)
        {
            message = string.Empty;
            foreach (string part in path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!IsValidName(part, out message))
                    return false;
            }
            return true;
        }

        public static bool ValidateFolderPath(string path, out string message)
        {
            return IsValidPath(path, out message);
        }
    }

    /// <summary>
    /// The encodings an index page can be written in.
    /// </summary>
    internal static class EncodingCatalog
    {
        public static IEnumerable<EncodingInfo> GetSupportedEncodings(FtpInfo model)
        {
            return Encoding.GetEncodings().OrderBy(encoding => encoding.DisplayName).ToList();
        }
    }
}

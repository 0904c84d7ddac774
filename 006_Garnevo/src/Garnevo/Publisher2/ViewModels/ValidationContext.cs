using System.Globalization;
using System.IO;

namespace Garnevo.Publisher2.ViewModels
{
    /// <summary>
    /// Checks a folder path the user gives: it must be a full path of this machine, without
    /// characters a path cannot hold. The folder itself need not exist yet.
    /// </summary>
    internal class ValidationContext
    {
        public Result Validate(object value, CultureInfo cultureInfo)
        {
            string path = value as string;
            if (string.IsNullOrWhiteSpace(path))
                return new Result(false, "No folder is given.");
            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || !Path.IsPathRooted(path))
                return new Result(false, "The folder must be given by its full path.");
            return new Result(true, null);
        }

        /// <summary>
        /// Whether the value is valid, and if not, the message that tells why.
        /// </summary>
        internal class Result
        {
            public Result(bool isValid, object errorContent)
            {
                IsValid = isValid;
                ErrorContent = errorContent;
            }

            public bool IsValid { get; private set; }

            public object ErrorContent { get; private set; }
        }
    }
}

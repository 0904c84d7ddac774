using System;
using Storage.Models;

namespace Garnevo.Publisher2.Models.Exceptions
{
    /// <summary>
    /// The error an export upload reports for an exception that carries no error details of its
    /// own: a message, with the exception kept as the inner one (FolderCreator.ClassifyError).
    /// </summary>
    internal class ExportUploadException : PageSettings
    {
        public ExportUploadException(string message, Exception innerException) : base(innerException)
        {
            Description = message;
            InnerException = innerException;
        }

        public Exception InnerException { get; private set; }
    }
}

/*
 * Sealed error report that wraps an exception through ExceptionReport and carries an optional list
 * of bs entries as an FTP log. The list is null until a caller assigns FtpLog, and it is stored by
 * reference as given.
 */
using System;
using System.Collections.Generic;

namespace ___codefort
{
    /// <summary>
    /// Exception wrapper that includes FtpLog.
    /// </summary>
    internal sealed class FtpLogException : ExceptionReport, ___codefort.IErrorReport, IExceptionInfo
    {
        /// <summary>
        /// Backing field for FtpLog. Nothing in this class sets it, so readers must allow for null.
        /// </summary>
        private System.Collections.Generic.List<bs> ftpLog;

        public FtpLogException(System.Exception error)
            : base(error)
        {
        }
        ///--------------------------------------------------------------------------
        /// <summary>
        /// specify a custom FTP log
        /// </summary>
        ///--------------------------------------------------------------------------
        public System.Collections.Generic.List<bs> FtpLog
        {
            get => ftpLog;
            set => ftpLog = value;
        }
    }
}

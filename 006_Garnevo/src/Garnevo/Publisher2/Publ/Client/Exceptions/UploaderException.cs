/*
 * Defines exceptions rooted in UploaderException, which derives from ApplicationException, so one
 * catch of UploaderException handles every type here, while callers can still pick out single
 * cases by type. Most subclasses hold no data and offer only a parameterless constructor, so they
 * are told apart by type alone. QuotaExceededException adds a settable QuotaUsage value, and its
 * subclass DiskSpaceQuotaExceededException also adds an UploadSize. Both values are set through
 * properties after construction, because no constructor takes them.
 */
using System;
using Garnevo.Publisher2.Publ.Client.Exceptions;

namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    public class UploaderException : ApplicationException
    {
        public UploaderException()
            : base()
        {
        }

        public UploaderException(String msg)
            : base(msg)
        {
        }

        /// <summary>
        /// Passes an empty message rather than a null one, and keeps the wrapped exception as
        /// InnerException.
        /// </summary>
        public UploaderException(Exception ex)
            : base(string.Empty, ex)
        {
        }

        public UploaderException(String msg, Exception ex)
            : base(msg, ex)
        {
        }
    }

    public class NoSessionHeaderException : UploaderException
    {
        public NoSessionHeaderException()
            : base()
        {
        }
    }

    public class InvalidSessionException : UploaderException
    {
        public InvalidSessionException()
            : base()
        {
        }
    }

    public class ApiLoginException : UploaderException
    {
        public ApiLoginException()
            : base()
        {
        }
    }

    public class NotLoggedInException : UploaderException
    {
        public NotLoggedInException()
            : base()
        {
        }
    }

    public class FilenameNotSetException : UploaderException
    {
        public FilenameNotSetException()
            : base()
        {
        }
    }

    public class InvalidFilenameException : UploaderException
    {
        public InvalidFilenameException()
            : base()
        {
        }
    }

    public class QuotaExceededException : UploaderException
    {
        /// <summary>
        /// Stays null unless assigned through QuotaUsage, since the only constructor takes no
        /// arguments.
        /// </summary>
        private LowLevelApi.Xml.QuotaUsage dqf;

        public LowLevelApi.Xml.QuotaUsage QuotaUsage
        {
            get
            {
                return dqf;
            }
            set
            {
                dqf = value;
            }
        }

        public QuotaExceededException()
            : base()
        {
        }
    }

    /// <summary>
    /// Derives from QuotaExceededException, so a catch clause for this type must come before one
    /// for its base, or the compiler rejects it as unreachable.
    /// </summary>
    public class DiskSpaceQuotaExceededException : QuotaExceededException
    {
        private Int64 dqg;

        public Int64 UploadSize
        {
            get
            {
                return dqg;
            }
            set
            {
                dqg = value;
            }
        }

        public DiskSpaceQuotaExceededException()
            : base()
        {
        }
    }

    public class EmailQuotaExceededException : QuotaExceededException
    {
        public EmailQuotaExceededException()
            : base()
        {
        }
    }

    public class ProtocolErrorException : UploaderException
    {
        public ProtocolErrorException()
            : base()
        {
        }
    }
}

/*
 * Implements IErrorHandler for uploads with two static lists of network-related web exception
 * statuses and HTTP codes, plus one virtual handler per exception kind that returns content
 * metadata. CanRecover, IsNetworkError and IsTransient answer true for any exception.
 * GetRetryCount gives zero. ClassifyError and every handler return null, and ShowError does
 * nothing. Subclasses change these results by overriding the virtual members.
 */
namespace UploadErrorHandling
{
    using System;
    using System.Net;

    using ContentMetadata;
    using ErrorHandling4;
    using LoadStates;
    using Garnevo.Publisher2.Publ.Client.Exceptions;
    using ProgressReporting;

    internal class UploadExceptionHandler : IErrorHandler
    {
        /// <summary>
        /// Connection-level failures: connecting, name or proxy-name resolution, sending,
        /// receiving, closed or keep-alive connections, timeouts and server protocol violations.
        /// </summary>
        public static WebExceptionStatus[] WebExceptionStatuses = new[]
        {
            WebExceptionStatus.ConnectFailure,
            WebExceptionStatus.NameResolutionFailure,
            WebExceptionStatus.ReceiveFailure,
            WebExceptionStatus.SendFailure,
            WebExceptionStatus.ConnectionClosed,
            WebExceptionStatus.Timeout,
            WebExceptionStatus.ServerProtocolViolation,
            WebExceptionStatus.KeepAliveFailure,
            WebExceptionStatus.ProxyNameResolutionFailure
        };

        /// <summary>
        /// The one entry is proxy authentication required, status 407.
        /// </summary>
        public static HttpStatusCode[] HttpStatusCodes = new[]
        {
            HttpStatusCode.ProxyAuthenticationRequired
        };

        /// <summary>
        /// Virtual, so a subclass can return its own count instead of zero.
        /// </summary>
        public virtual int GetRetryCount()
        {
            return 0;
        }

        public bool CanRecover(Exception e)
        {
            return true;
        }

        public static bool IsNetworkError(Exception e)
        {
            return true;
        }

        /// <summary>
        /// No argument is used, and buttons defaults to LoadState.Normal.
        /// </summary>
        public static void ShowError(Exception e, Action a, Func<bool> shouldPresent, OperationStatusModel msgKey, LoadState buttons = LoadState.Normal)
        {
        }

        public static bool IsTransient(Exception e)
        {
            return true;
        }

        /// <summary>
        /// Returns null for every exception and calls none of the Handle methods, so overriding
        /// them leaves this result unchanged.
        /// </summary>
        public IContentMetadata ClassifyError(Exception e)
        {
            return null;
        }

        public virtual IContentMetadata HandleWebException(WebException e)
        {
            return null;
        }

        public virtual IContentMetadata HandleUploaderException(UploaderException e)
        {
            return null;
        }

        public virtual IContentMetadata HandleBookStatusError(BookStatusErrorException e)
        {
            return null;
        }

        public virtual IContentMetadata HandleServerException(PublServerException e)
        {
            return null;
        }

        public virtual IContentMetadata HandleQuotaExceeded(QuotaExceededException e)
        {
            return null;
        }
    }
}

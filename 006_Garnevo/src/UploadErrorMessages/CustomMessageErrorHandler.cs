/*
 * Derives from UploadExceptionHandler and overrides the web and server exception handlers and the
 * retry count. Each override gives the same null or zero result as the base.
 */
namespace UploadErrorMessages
{
    using System.Net;

    using ContentMetadata;
    using Garnevo.Publisher2.Publ.Client.Exceptions;
    using UploadErrorHandling;

    internal class CustomMessageErrorHandler : UploadExceptionHandler
    {
        private readonly string ImageName;

        /// <summary>
        /// The body is empty, so imageName is discarded and ImageName stays null.
        /// </summary>
        public CustomMessageErrorHandler(string imageName)
        {
        }

        public override IContentMetadata HandleWebException(WebException e)
        {
            return null;
        }

        public override IContentMetadata HandleServerException(PublServerException e)
        {
            return null;
        }

        public override int GetRetryCount()
        {
            return 0;
        }
    }
}

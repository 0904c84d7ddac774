using System;
using System.Collections.Generic;
using System.IO;
using Garnevo.Utilities.WebRefs.Publ; //Required
using PublisherWebService;
using Streams2;
using TagSets;

namespace WebClient
{
    public class PublicationClient : IStreamProvider
    {
        readonly IPublisherService service;
        static Func<ErrorInfo, bool> errorFilter;
        static Func<Parameter, KeyValuePair<string, object>> parameterConverter;

        /// <summary>
        /// The service may be omitted and stays null.
        /// </summary>
        public PublicationClient(IPublisherService service = null)
        {
            this.service = service;
        }

        public Stream OpenStream(int bitFlag, string urlPart, bool uploadBegunOnly = true)
        {
            return null;
        }

        /// <summary>
        /// For callers that do not need the size. The size is read into a local and discarded.
        /// </summary>
        public Stream OpenStream(int bitFlag,
            TagSet
            inputParams)
        {
            long filesize; return OpenStream(bitFlag, inputParams, out filesize);
        }

        public Stream OpenStream(int bitFlag,
            TagSet
            inputParams,
            out long filesize)
        {
            // Assigned first because an out parameter must be set on every return path.
            filesize = 0;

            return null;
        }

        static bool IsRelevantError(ErrorInfo error)
        {
            return true;
        }

        static KeyValuePair<string, object> ToKeyValuePair(Parameter param)
        {
            return default;
        }
    }
}

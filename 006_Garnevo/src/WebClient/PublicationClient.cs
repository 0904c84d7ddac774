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

        /// <summary>
        /// The file or files of the publication (bitFlag, its id) under urlPart: read, or, with
        /// uploadBegunOnly false, written, the written zip becoming the publication's files when
        /// the stream is closed.
        /// </summary>
        public Stream OpenStream(int bitFlag, string urlPart, bool uploadBegunOnly = true)
        {
            if (!uploadBegunOnly)
                return new System.Net.WebClient().OpenWrite(GetLink(bitFlag, new[] { urlPart }, null), "PUT");
            var tags = new TagSet();
            tags.GetTags().Add(urlPart);
            return OpenStream(bitFlag, tags);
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

            // The tags are the prefixes of the files to read, the aliases those left out; they
            // come as one zip.
            var response = System.Net.WebRequest.Create(GetLink(bitFlag, inputParams.GetTags().ToArray(), inputParams.GetAliases().ToArray())).GetResponse();
            filesize = response.ContentLength;
            return response.GetResponseStream();
        }

        private string GetLink(int book, string[] includePrefixes, string[] excludePrefixes)
        {
            DownloadLinkResponse link = service.GetFiles(book, includePrefixes, excludePrefixes);
            if (link.Error != null && IsRelevantError(link.Error))
                throw Garnevo.Publisher2.Publ.Client.Exceptions.PublServerException.CreateGeneralExceptionFromErrors(new[] { link.Error });
            return link.Url;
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

using FileSystemAbstractions;
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ApiClients
{
    /// <summary>
    /// Abstract base class for the HTTPClients, used for accessing
    /// a Default Publication Link, or a Shortcut Webservice
    /// * Select publication to update
    /// * Check Shortcut Exists
    /// * Update Embed Publication status.
    /// * Upload Flipbook to Webservice.
    /// </summary>
    public abstract class ApiClientBase
    {
        private readonly Uri _baseUri;
        private readonly IFileSystemRoots _apiKey;

        /// <summary>
        /// Creates the HTTP Client from the supplied settings.
        /// </summary>
        /// <param name="baseUri">Base URI of the web service.</param>
        /// <param name="apiKey">The API key used in requests.</param>
        protected ApiClientBase(Uri baseUri, IFileSystemRoots apiKey)
        {
            _baseUri = baseUri;
            _apiKey = apiKey;
        }

        /// <summary>
        /// Build the API URI, by combining the Base URI, the API key and the argument.
        /// </summary>
        protected string BuildUrl(string apiArgument)
        {
            return new Uri(_baseUri, $"/v/{_apiKey.Value}/{apiArgument}").ToString();
        }
    }
}

/*
 * Fetches an XML description of statistics servers and selection rules, keeps a copy in the temp
 * directory, and turns it into a shared static Configuration. The first read of Configuration
 * calls ReloadConfiguration, which gets a stream from GetConfigurationStream, deserializes it, and
 * indexes the servers by name. GetConfigurationStream prefers a recent cache, otherwise downloads,
 * and falls back to the cache when the download fails. ChooseServers walks the rule tree and maps
 * each chosen name to its Server.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace Garnevo.Statistics.Discovery
{
    public static class Discoverer
    {
        // The download address; the setting StatisticsDiscoveryUrl (appSettings) points it elsewhere.
        private static readonly string DiscoveryUrl = ConfigurationManager.AppSettings["StatisticsDiscoveryUrl"] ?? "http://static.example/Discovery/StatisticsServers.xml";

        public delegate void NonFatalPostponedExceptionHandler(Exception exception);

        // Raised when the download fails and the cached configuration is used instead.
        public static event NonFatalPostponedExceptionHandler NonCachedConfigurationLoadFailed;

        /// <summary>
        /// The cache file's last write time decides whether it is fresh enough to skip the
        /// download.
        /// </summary>
        private static readonly string CachedConfigPath = Path.Combine(Path.GetTempPath(), "CachedStatisticsServers.xml");

        private static Configuration _configuration;

        public static Configuration Configuration
        {
            get
            {
                // Loads on first read only; later reads reuse the same object until
                // ReloadConfiguration is called again.
                if (_configuration == null)
                    ReloadConfiguration();
                return _configuration;
            }
        }

        /// <summary>
        /// Reports an empty namespace for every node, so the serializer matches elements whether or
        /// not the document declares a namespace.
        /// </summary>
        class NamespaceIgnorantXmlTextReader : XmlTextReader
        {
            public NamespaceIgnorantXmlTextReader(Stream reader) : base(reader)
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // that the document references.
                XmlResolver = null;
            }
            public override string NamespaceURI
            {
                get
                {
                    return "";
                }
            }
        }

        private static Stream GetConfigurationStream()
        {
            var request = (HttpWebRequest)HttpWebRequest.Create(DiscoveryUrl);
            request.Timeout = 5000;
            if (File.Exists(CachedConfigPath))
            {
                // A cache written less than 12 hours ago is returned without any network call; for
                // example, a cache written 3 hours ago is used, but one written 20 hours ago is
                // not.
                if (new FileInfo(CachedConfigPath).LastWriteTime > DateTime.Now.AddHours(-12))
                {
                    return File.OpenRead(CachedConfigPath);
                }
                // For an older cache, the server is asked to send the file only if it changed
                // after the cache was written.
                request.IfModifiedSince = new FileInfo(CachedConfigPath).LastWriteTime;
            }

            try
            {
                var response = request.GetResponse();
                var ms = new MemoryStream();
                response.GetResponseStream().CopyTo(ms);
                // Rewinds so the copy to the cache file starts at the first byte.
                ms.Seek(0, SeekOrigin.Begin);

                try
                {
                    // A failure to write the cache is swallowed, and the downloaded data is still
                    // returned.
                    using (var fs = File.Create(CachedConfigPath))
                    {
                        ms.CopyTo(fs);
                    }
                }
                catch
                { // Nevermind
                }
                finally
                {
                    // Rewinds again, whether or not the write succeeded, so the deserializer reads
                    // from the start.
                    ms.Seek(0, SeekOrigin.Begin);
                }

                return ms;
            }
            catch (WebException error)
            {
                // HttpWebRequest reports 304 Not Modified as a WebException, which here means the
                // cached copy is current.
                if (error.Response != null && ((HttpWebResponse)error.Response).StatusCode == HttpStatusCode.NotModified)
                {
                    return File.OpenRead(CachedConfigPath);
                }
                // Any other failure falls back to the stale cache and reports the error through
                // the event instead of throwing.
                if (File.Exists(CachedConfigPath))
                {
                    NonCachedConfigurationLoadFailed?.Invoke(error);
                    return File.OpenRead(CachedConfigPath);
                }

                // With no cache to fall back on, the download error reaches the caller.
                throw;
            }
        }

        public static void ReloadConfiguration()
        {
            var serializer = new XmlSerializer(typeof(Configuration));
            using (var stream = GetConfigurationStream())
            {
                _configuration = (Configuration)serializer.Deserialize(new NamespaceIgnorantXmlTextReader(stream));
                // Server names key the lookup used by ChooseServers; duplicate names make
                // ToDictionary throw.
                _configuration.ServersDicitonary = _configuration.Servers.ToDictionary(x => x.Name);
            }
        }

        public static IEnumerable<Server> ChooseServers()
        {
            // Lookups run lazily as the result is enumerated, and each enumeration runs the random
            // choices again; a chosen name with no matching Server throws KeyNotFoundException.
            return Configuration.Rules.Choose().Select(x => Configuration.ServersDicitonary[x]);
        }
    }
}

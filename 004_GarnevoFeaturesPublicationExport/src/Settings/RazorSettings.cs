/*
 * Collects publication-wide settings: an id string, a right-to-left switch, a text encoding, the
 * publisher version, a locale list, a mobile compatibility switch, a page-type string and a URI.
 */
using System;
using System.Text;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Settings
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorSettings
    {
        public string Guid { get; set; }

        public Boolean RtlModeEnabled { get; set; }

        /// <summary>
        /// Stored as an Encoding object rather than as a name.
        /// </summary>
        public Encoding CharSet { get; set; }

        public Version PublisherVersion { get; set; }
        
        public string[] Locales { get; set; }

        public Boolean IsMobileVersionCompatibilityOn { get; set; }

        public String PageTypeHelper { get; set; }

        public Uri PublicationTypeUrl { get; set; }
    }
}

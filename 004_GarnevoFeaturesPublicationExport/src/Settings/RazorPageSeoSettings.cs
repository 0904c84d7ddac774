/*
 * Holds a page's search-engine text, a description and keywords, and two flags named after the
 * noindex and nofollow robots directives.
 */
using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Settings
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorPageSeoSettings
    {
        public string Description { get; set; }

        public String Keywords { get; set; }

        public Boolean NoIndex { get; set; }

        public Boolean NoFollow { get; set; }
    }
}

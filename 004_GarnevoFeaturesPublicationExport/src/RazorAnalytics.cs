/*
 * Holds the analytics settings of a publication: an account number string and two switches, all
 * settable with no checks.
 */
using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorAnalytics
    {
        public String GoogleUANumber { get; set; }

        public Boolean UseUniversalAnalytics { get; set; }

        public Boolean IpAnonymizationEnabled { get; set; }
    }
}

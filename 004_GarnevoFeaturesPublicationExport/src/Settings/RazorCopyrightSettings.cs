using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Settings
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorCopyrightSettings
    {
        public Boolean IsButtonVisible { get; set; }

        public String Text { get; set; }

        public Uri Link { get; set; }

        /// <summary>
        /// How Link opens when the button is clicked.
        /// </summary>
        public RazorUrlTargetType LinkTarget { get; set; }

        public Boolean IsSeoPoweredByLinkVisible { get; set; }
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    /// <summary>
    /// Class that members describes text link that could be shown on the page.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorTextLink : RazorTextBlock
    {
        /// <summary>
        /// Gets or sets the target page id.
        /// </summary>
        public int? TargetPageId { get; set; }

        /// <summary>
        /// Gets or sets the target url.
        /// </summary>
        public Uri TargetUrl { get; set; }

        /// <summary>
        /// Gets or sets the type of the target.
        /// </summary>
        public RazorUrlTargetType? TargetType { get; set; }
    }
}

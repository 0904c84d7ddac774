using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    /// <summary>
    /// Describes RazorLink entity.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class RazorLink : RazorContentItemBase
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

        /// <summary>
        /// Gets or sets the color used to highlight link area.
        /// </summary>
        public Color? HighlightColor { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public String Title { get; set; }
    }
}

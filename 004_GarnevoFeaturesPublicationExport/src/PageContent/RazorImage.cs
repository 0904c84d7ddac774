using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    /// <summary>
    /// Describes image with all levels of details.
    /// </summary>
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class RazorImage : RazorContentItemBase
    {
        /// <summary>
        /// Gets or sets the uri to preview image.
        /// </summary>
        public Uri PreviewImage { get; set; }

        /// <summary>
        /// Gets or sets the uri collection of levels of details.
        /// </summary>
        public Uri[] Images { get; set; }
    }
}

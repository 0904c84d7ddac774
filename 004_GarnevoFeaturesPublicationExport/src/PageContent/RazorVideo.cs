/*
 * Places a video on a page: the inherited box gives its position and size, and the rest name the
 * source, its id and a still image.
 */
using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorVideo : RazorContentItemBase
    {
        public RazorVideoType Type { get; set; }

        public String Id { get; set; }

        public Uri Image { get; set; }

        public Boolean ShowImage { get; set; }
    }
}

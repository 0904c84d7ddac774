/*
 * Describes one page of the publication: its id, its integer size, the image format and scale
 * choice for its substrate and thumbnail, a background color, SEO settings and its positioned
 * content items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using JetBrains.Annotations;
using Garnevo.Features.PublicationExporting.DAL.Razor.PageContent;
using Garnevo.Features.PublicationExporting.DAL.Razor.Settings;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorPageModel
    {
        public int Id { get; set; }

        public Size Size { get; set; }

        public RazorImageFormatType SubstrateImageType { get; set; }

        public RazorImageFormatType ThumbnailImageType { get; set; }

        public RazorContentScaleType SubstrateScaleType { get; set; }

        public Color SubstrateBackgroundColor { get; set; }

        public RazorPageSeoSettings SeoSettings { get; set; }

        /// <summary>
        /// Holds any mix of RazorContentItemBase subclasses, such as images, links, text blocks and
        /// videos; null until set.
        /// </summary>
        public IEnumerable<RazorContentItemBase> Content { get; set; }

        public String UrlHeader { get; set; }

        public String Name { get; set; }
    }
}

/*
 * Holds the look of the publication: background image and colors, link target and highlight color,
 * page numbering text and offset, book size, favicon and cover path.
 */
using System;
using System.Drawing;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Settings
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorStyles
    {
        public Uri PublicationBackgroundImage { get; set; }

        public Color PublicationBackgroundColor { get; set; }

        public Color BackgroundTextСolor { get; set; }

        public RazorUrlTargetType LinksTargetType { get; set; }

        public Color LinksHighlightColor { get; set; }

        public String CustomTotalPages { get; set; }

        /// <summary>
        /// A plain int with no range check; it defaults to zero.
        /// </summary>
        public int NumerationOffset { get; set; }

        /// <summary>
        /// A System.Drawing.Size, so width and height are whole numbers.
        /// </summary>
        public Size BookSize { get; set; }

        public Uri FavIcon { get; set; }

        public Uri CoverFilePath { get; set; }
    }
}

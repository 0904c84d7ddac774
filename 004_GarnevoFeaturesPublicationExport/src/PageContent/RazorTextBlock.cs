using System;
using System.Drawing;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    /// <summary>
    /// Describes text block.
    /// </summary>
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorTextBlock : RazorContentItemBase
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        public decimal Size { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        public RazorFontInfo Font { get; set; }
    }
}

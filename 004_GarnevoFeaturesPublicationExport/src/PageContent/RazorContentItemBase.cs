using System;
using System.Drawing;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public abstract class RazorContentItemBase
    {
        /// <summary>
        /// Gets or sets the left edge.
        /// </summary>
        public int Left { get; set; }

        /// <summary>
        /// Gets or sets the top edge.
        /// </summary>
        public int Top { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Rounds outward so the integer box always covers the source rectangle.
        /// </summary>
        public void SetPosition(RectangleF position)
        {
            // Floor on the origin and ceiling on the size, e.g. X 10.6 and Width 20.2 give Left 10
            // and Width 21, so the right edge 31 still covers 30.8.
            Left = (int)Math.Floor(position.X);
            Top = (int)Math.Floor(position.Y);
            Width = (int)Math.Ceiling(position.Width);
            Height = (int)Math.Ceiling(position.Height);
        }
    }
}

using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    /// <summary>
    /// Class that members describes font info.
    /// </summary>
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class RazorFontInfo
    {
        /// <summary>
        /// Gets or sets font name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets font family.
        /// </summary>
        public string Family { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use bold style.
        /// </summary>
        public bool IsBold { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use italic style.
        /// </summary>
        public bool IsItalic { get; set; }
    }
}

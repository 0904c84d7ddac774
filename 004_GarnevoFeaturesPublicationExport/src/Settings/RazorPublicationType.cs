using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Settings
{
    /// <summary>
    /// Defines the publication types.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum RazorPublicationType
    {
        /// <summary>
        /// Magazine layout
        /// </summary>
        Magazine = 1,

        /// <summary>
        /// Book layout.
        /// </summary>
        Book = 2,

        /// <summary>
        /// Document layout.
        /// </summary>
        Document = 3,

        /// <summary>
        /// Photo album layout.
        /// </summary>
        PhotoAlbum = 4,

        /// <summary>
        /// Catalog layout.
        /// </summary>
        Catalog = 5
    }
}

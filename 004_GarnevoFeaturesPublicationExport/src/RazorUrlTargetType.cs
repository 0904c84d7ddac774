using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    /// <summary>
    /// Describes url target types.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum RazorUrlTargetType
    {
        /// <summary>
        /// Blank page.
        /// </summary>
        Blank,

        /// <summary>
        /// Current page.
        /// </summary>
        Self,

        /// <summary>
        /// Parent page.
        /// </summary>
        Parent,

        /// <summary>
        /// Top page.
        /// </summary>
        Top,
    }
}

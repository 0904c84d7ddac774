using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    /// <summary>
    /// Defines the types of content scaling.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum RazorContentScaleType
    {
        /// <summary>
        /// Scaled to fill with preserving aspect ratio.
        /// </summary>
        Uniform,
        /// <summary>
        /// Scaled to fit with preserving aspect ratio without blank areas.
        /// </summary>
        UniformToFit
    }
}

/*
 * Picks JPEG or PNG for a page's substrate and thumbnail images.
 */
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum RazorImageFormatType
    {
        Jpeg,

        Png
    }
}

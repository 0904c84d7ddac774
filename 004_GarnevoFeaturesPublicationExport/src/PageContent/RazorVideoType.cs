/*
 * Lists the three video sources a RazorVideo's Type can name.
 */
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.PageContent
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum RazorVideoType
    {
        YouTube,

        Flv,

        Vimeo
    }
}

/*
 * Adds a page index to the shared context properties, so one object carries both.
 */
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Contexts
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorPageContext : RazorBaseContext
    {
        public int PageIndex { get; set; }
    }
}

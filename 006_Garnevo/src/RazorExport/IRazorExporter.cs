using System;
using Garnevo.Features.PublicationExporting.DAL.Razor;

namespace RazorExport
{
    /// <summary>
    /// Renders a publication's Razor project model into a folder (PageExporterBase).
    /// </summary>
    internal interface IRazorExporter
    {
        void RenderPublication(RazorProjectModel razorProjectModel, Uri pathToFolder);
    }
}

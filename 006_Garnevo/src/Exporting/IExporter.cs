/*
 * Exports to a path, optionally for one page number and at a scale that defaults to one, and lists
 * the supported formats. Its members are marked as implicitly used.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Exporting
{
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public interface IExporter
    {
        void Export(string path, int? pageNumber = null);

        void ExportScaled(string path, int? pageNumber = null, float scale = 1f);

        IEnumerable<string> GetFormats();
    }
}

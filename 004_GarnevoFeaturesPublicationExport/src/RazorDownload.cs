/*
 * Pairs a downloadable file's URI with its size, stored as a 64-bit integer.
 */
using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorDownload
    {
        public Uri File { get; set; }

        public Int64 Size { get; set; }
    }
}

/*
 * Groups the downloads of a publication: three fixed slots and any number of user files, each of
 * which stays null until set.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorDownloadsModel
    {
        public RazorDownload Pdf { get; set; }

        public RazorDownload Windows { get; set; }

        public RazorDownload Mac { get; set; }

        public IEnumerable<RazorDownload> UserFiles { get; set; }
    }
}

/*
 * Carries the values a template needs for a whole publication: three output flags, two folder
 * URIs, two file names and the project model, each a plain settable property with no checks.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor.Contexts
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorBaseContext
    {
        public Boolean IsDebug { get; set; }

        public Boolean IsBasicHtmlEnabled { get; set; }

        public Boolean IsMobileEnabled { get; set; }

        public Uri DynamicFilesFolder { get; set; }

        public Uri StaticFilesFolder { get; set; }

        public String FilesFolderName { get; set; }

        public String IndexFileName { get; set; }

        /// <summary>
        /// Starts as null; nothing here falls back to RazorProjectModel.Empty.
        /// </summary>
        public RazorProjectModel ProjectModel { get; set; }
    }
}

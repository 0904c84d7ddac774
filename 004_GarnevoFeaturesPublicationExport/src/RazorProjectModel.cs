using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Garnevo.Features.PublicationExporting.DAL.Razor.Settings;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    /// <summary>
    /// Whole publication model passed to the templates through RazorBaseContext.
    /// </summary>
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorProjectModel
    {
        /// <summary>
        /// Shared instance with every member left at its default, so references and Pages are null;
        /// it is settable, so any caller can replace it.
        /// </summary>
        public static RazorProjectModel Empty { get; set; }

        static RazorProjectModel()
        {
            // Created once per AppDomain by the static constructor, before first use of the type.
            Empty = new RazorProjectModel();
        }

        public Boolean IsHtml5Publication { get; set; }

        public String PublicationName { get; set; }

        /// <summary>
        /// Enum starts at 1, so a default-constructed model holds 0, which matches no named type.
        /// </summary>
        public RazorPublicationType PublicationType { get; set; }

        public RazorSettings Settings { get; set; }

        public RazorCopyrightSettings CopyrightSettings { get; set; }

        public RazorStyles Styles { get; set; }

        public RazorAnalytics Analytics { get; set; }

        public RazorDownloadsModel Downloads { get; set; }

        /// <summary>
        /// Page order here is the order the templates see.
        /// </summary>
        public IEnumerable<RazorPageModel> Pages { get; set; }

        public RazorTocItem TableOfContents { get; set; }

        public RazorECommerceSettings ECommerce { get; set; }

        public Boolean IsShareEnabled { get; set; }

        // Called by the page exporter before it renders (PageExporterBase.RenderPublication).

        /// <summary>
        /// A model given no pages gets an empty page list, so the templates can always walk Pages.
        /// </summary>
        public void setAutoConfiguredProperties()
        {
            if (Pages == null) Pages = new RazorPageModel[0];
        }

        /// <summary>
        /// Creates every settings part left null, with its members at their defaults.
        /// </summary>
        public void initvars()
        {
            Settings = Settings ?? new RazorSettings();
            CopyrightSettings = CopyrightSettings ?? new RazorCopyrightSettings();
            Styles = Styles ?? new RazorStyles();
            Analytics = Analytics ?? new RazorAnalytics();
            Downloads = Downloads ?? new RazorDownloadsModel();
            ECommerce = ECommerce ?? new RazorECommerceSettings();
        }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}

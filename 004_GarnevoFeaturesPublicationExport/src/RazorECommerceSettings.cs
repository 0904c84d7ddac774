using System;
using JetBrains.Annotations;

namespace Garnevo.Features.PublicationExporting.DAL.Razor
{
    /// <summary>
    /// E-commerce data for the publication's shop.
    /// </summary>
    [Serializable]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public class RazorECommerceSettings
    {
        /// <summary>
        /// Shop identifier as supplied; kept as text.
        /// </summary>
        public string ShopId { get; set; }

        /// <summary>
        /// Whether the shop's cart is embedded in the publication.
        /// </summary>
        public bool IsEmbeddedCart { get; set; }

        /// <summary>
        /// The checkout provider's name.
        /// </summary>
        public string CheckoutProvider { get; set; }
    }
}

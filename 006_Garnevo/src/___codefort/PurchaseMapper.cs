/*
 * Converts license-server purchase data into the application's info types. ToPurchaseOption maps
 * an option's Type to three flags and converts its price variants and items. Items go through
 * ToPurchaseItem-style conversion, which casts the product id and converts the item's own price
 * variants. ToPriceVariant looks up the matching product by kind and copies the pricing fields.
 * Small closure objects carry the scope and the captured value, so their member methods can be
 * passed to LINQ as delegates.
 */
using System;
using System.Linq;
namespace ___codefort
{
    internal partial class PurchaseMapper : OperationBase
    {
        #region Inner types
        private sealed partial class PurchaseConverterScope
        {
            public PriceVariant ToPriceVariant(
                ProductKind id, Garnevo.Utilities.LicenseServer.LicenseServer.PurchasePriceVariant priceVar)
            {
                // The closure holds the id so that MatchesProduct can serve as the FirstOrDefault
                // predicate without a lambda.
                var closure = new PriceVariantClosure();
                closure.Scope = this;
                closure.Id = id;
                // If no product matches, FirstOrDefault yields the type's default value, and that
                // value is still passed to the PriceVariant constructor.
                var item = new PriceVariant(products.FirstOrDefault(closure.MatchesProduct));
                item.CurrencyCode = priceVar.CurrencyCode;
                item.Id = priceVar.Identifier;
                item.Multiplier = priceVar.Multiplier;
                item.IsCurrent = priceVar.IsCurrent;
                item.Price = priceVar.Price;
                item.PriceFormatString = StringReplacer2.Replace(priceVar.PriceFormatString, StringDecoder.Decode("D\u000FB"), string.Empty, StringReplacer2.ReplaceTarget);
                item.PriceFormatted = priceVar.PriceFormatted;
                // The support period is converted to the local representation rather than copied
                // as is.
                item.SupportPeriod = PeriodConverter.Convert(priceVar.SupportPeriod, PeriodConverter.ConvertTarget);
                return item;
            }

            public PurchaseItemInfo ToPurchaseItem(Garnevo.Utilities.LicenseServer.LicenseServer.PurchaseItem item)
            {
                var closure = new ItemClosure();
                closure.Scope = this;
                closure.Item = item;
                var purchaseItem = new PurchaseItemInfo();
                purchaseItem.EditionId = item.EditionId;
                // An enum cast does not check that the value is a defined ProductKind member, so
                // an unknown id still converts.
                purchaseItem.Product = (ProductKind)item.ProductId;
                purchaseItem.Installations = item.Installations;
                purchaseItem.ProductName = item.ProductName;
                purchaseItem.EditionName = item.EditionName;
                purchaseItem.EditionDescription = item.EditionDescription;
                purchaseItem.InstallationsFormatted = item.InstallationsPlural;
                purchaseItem.Text = item.Text;
                // A null source list gives null, not an empty array, so consumers must check for
                // null.
                purchaseItem.PriceVariants = item.PriceVariants != null ?
                    item.PriceVariants.Select(closure.ConvertPriceVariant)
                    .ToArray() : null;
                return purchaseItem;
            }

            public PurchaseOptionInfo ToPurchaseOption(Garnevo.Utilities.LicenseServer.LicenseServer.PurchaseOption v)
            {
                var closure = new OptionClosure();
                closure.Scope = this;
                closure.Option = v;
                var purchase = new PurchaseOptionInfo();
                purchase.CarryoverMoney = v.CarryoverMoney;
                // When Type is New, Purchase or Upgrade, exactly one of the three flags becomes
                // true. Any other value leaves all three false.
                purchase.IsNew = v.Type == Garnevo.Utilities.LicenseServer.LicenseServer.PurchaseType.New;
                purchase.IsPurchase = v.Type == Garnevo.Utilities.LicenseServer.LicenseServer.PurchaseType.Purchase;
                purchase.IsUpgrade = v.Type == Garnevo.Utilities.LicenseServer.LicenseServer.PurchaseType.Upgrade;
                // There is no null check here, so a null PriceVariants or Items makes Select throw
                // ArgumentNullException.
                purchase.PriceVariants = v.PriceVariants.Select(closure.ConvertPriceVariant)
                    .ToArray();
                // ToArray keeps the source order and materializes the conversion immediately, not
                // when the array is later read.
                purchase.Items = v.Items.Select(itemConverter).ToArray();
                return purchase;
            }

            internal sealed partial class PriceVariantClosure
            {
            }

            internal sealed partial class ItemClosure
            {
            }

            internal sealed partial class OptionClosure
            {
            }
        }
        #endregion
    }
}

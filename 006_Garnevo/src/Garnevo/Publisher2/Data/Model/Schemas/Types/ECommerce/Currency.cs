/*
 * Currency schema node holding a code, a name, a symbol, a format string, a flag, a count and two
 * separators, which it exposes to ICurrencyFormat consumers through getters. Property change and
 * apply handling go to the base class, and createEmptyStore supplies the node's schema store.
 */
using ConfigModel;
using CurrencyFormatting;
using LocalizationKeys;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Garnevo.Utilities.XmlSerialization;
using SchemaStoreModel;
using Visitors;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce
{
    [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "DataSchema")]
    [Localizable]
    class Currency : TreeNodeBase, ICurrencyFormat
    {
        string strUniqueId;
        bool symbolBefore;
        int separatorsCount;
        CurrencySeparator separator1;
        CurrencySeparator separator2;

        public Currency()
        {
        }

        [LocalizableKeyAttribute(TemplateSection.Schema_Common_UniqueCode)]
        public string ResourceKey { get { return strUniqueId; } }
        public string Name { get; private set; }
        public string Symbol { get; private set; }
        public string FormatString { get; private set; }
        /// <summary>
        /// Reports the value held in symbolBefore.
        /// </summary>
        public bool IsActive() { return symbolBefore; }
        /// <summary>
        /// Reports separatorsCount as the number of decimal places.
        /// </summary>
        public int GetDecimalPlaces() { return separatorsCount; }
        /// <summary>
        /// The first stored separator serves as the thousands separator and the second as the
        /// decimal separator.
        /// </summary>
        public CurrencySeparator GetThousandsSeparator() { return separator1; }
        public CurrencySeparator GetDecimalSeparator() { return separator2; }

        [LocalizableProperty("Name")]
        public string DisplayName { get; set; }

        protected override SchemaStoreNode createEmptyStore()
        {
            // Each call builds a new empty store node instead of returning a shared one.
            return new PageSchemas.SchemaStoreNode();
        }

        protected override bool handlePropertyChange(ConfigProperty args)
        {
            return base.handlePropertyChange(args);
        }

        protected override bool handlePropertyApply(ConfigProperty args)
        {
            return base.handlePropertyApply(args);
        }
    }
}

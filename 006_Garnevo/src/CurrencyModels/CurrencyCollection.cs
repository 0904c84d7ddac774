/*
 * Holds a list of Currency objects that callers can enumerate or search by code. The search
 * remembers its last result, so repeated lookups of the same code skip the linear scan.
 * Enumeration and lookup both read the same private list.
 */
using System.Collections.Generic;
using System.Linq;
using Elements;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;
using Garnevo.Utilities.XmlSerialization;

namespace CurrencyModels
{
    class CurrencyCollection : IEnumerable<Currency>
    {
        Currency cachedCurrency;
        List<Currency> currencies = new List<Currency>();

        [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "CurrencyStorage")]
        class CurrencyStorage
        {
            List<MvxmDPLGXKgw0bvoBmV.CurrencyEntry> items;

            [ReflectionSerializationBase.SerializeChildTreeNodeList]
            public List<MvxmDPLGXKgw0bvoBmV.CurrencyEntry> Items { get { return items; } set { items = value; } }
        }

        public CurrencyCollection()
        {
        }

        public Currency Default { get; private set; }

        [ReflectionSerializationBase.SerializeChildTreeNodeList]
        private List<Currency> Currencies { get; set; }

        public void ReadFrom(IFileNaming fileNaming, string usage)
        {
        }

        public Currency FindByCode(string code)
        {
            // The cached entry is reused only when its ResourceKey equals the requested code, and
            // object.Equals also counts two nulls as equal. On a miss the scan result, possibly
            // null, replaces the cache, so a null result forces a fresh scan on the next call.
            if (cachedCurrency == null || !Equals(cachedCurrency.ResourceKey, code))
            {
                cachedCurrency = currencies.FirstOrDefault((cur => Equals(cur.ResourceKey, code)));
            }

            return cachedCurrency;
        }

        public IEnumerator<Currency> GetEnumerator()
        {
            return currencies.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator forwards to the generic one, so both walk the same list.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

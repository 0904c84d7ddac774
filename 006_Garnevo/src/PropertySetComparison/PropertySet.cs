/*
 * Wraps an ordered array of DynamicProperty values as a value-like key: equality needs the same
 * properties in the same order, and the hash is computed once.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using TextExtensions3;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

#endregion

namespace PropertySetComparison
{
    internal class PropertySet : IEquatable<PropertySet>
    {
        public DynamicProperty[] Properties;
        public int CachedHash;

        public PropertySet(IEnumerable<DynamicProperty> properties)
        {
            Properties = properties.ToArray();
            // Each hash is reduced modulo its index plus one and XORed in, so the first property
            // always adds 0; hashes 7, 5, 9 give 0^1^0 = 1.
            CachedHash = Properties.Select((p, i) => new {p, i}).Aggregate(0, (i2, n) => i2 ^ (n.p.GetHashCode() % (n.i + 1)));
        }

        public override int GetHashCode()
        {
            return CachedHash;
        }

        public override bool Equals(object other)
        {
            return Equals(other as PropertySet);
        }

        public bool Equals(PropertySet other)
        {
            return other != null && other.Properties.SequenceEqual(Properties);
        }
    }
}

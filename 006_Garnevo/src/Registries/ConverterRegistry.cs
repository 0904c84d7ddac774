/*
 * Tracks named items in a dictionary keyed by the string form of each item's key expression, after
 * that expression passes through the nested visitor. Grant and revoke must both produce the same
 * text for an entry to match. The lookup methods compare raw key strings against that stored text.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Registries
{
    internal class ConverterRegistry : Permissions2.IPermissionChecker
    {
        private readonly IDictionary<string, App.Items.INamedItem>
            items;

        public ConverterRegistry()
        {
            items =
                new Dictionary<string, App.Items.INamedItem>();
        }

        public void GrantPermission(App.Items.INamedItem item)
        {
            // Dictionary.Add throws ArgumentException when the same key text is already present,
            // so granting an item twice fails rather than replacing it.
            items.Add(new EntryRewriter(this).Visit(item.GetKeyExpression())
                .ToString(), item);
        }

        public void RevokePermission(App.Items.INamedItem item)
        {
            // Removing text that was never granted does nothing; the key must be built by the same
            // rewrite used in GrantPermission.
            items.Remove(new EntryRewriter(this).Visit(item.GetKeyExpression())
                .ToString());
        }

        /// <summary>
        /// The checks report only whether an item with this exact key text is registered;
        /// IsBlocked is true when it is not.
        /// </summary>
        public bool CanAccess(String key)
        {
            return items.ContainsKey(key);
        }

        public bool IsBlocked(string key)
        {
            return !items.ContainsKey(key);
        }

        public bool HasPermission(string key)
        {
            return items.ContainsKey(key);
        }

        private class EntryRewriter : ExpressionVisitor
        {
            private ConverterRegistry registry;

            public EntryRewriter(ConverterRegistry owner)
            {
                registry = owner;
            }

            /// <summary>
            /// Defers entirely to ExpressionVisitor's default walk, so the rewritten tree's
            /// ToString text becomes the registry key.
            /// </summary>
            public override Expression Visit(Expression node)
            {
                return base.Visit(node);
            }
        }
    }
}

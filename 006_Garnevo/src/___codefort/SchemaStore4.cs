/*
 * Serializable "SchemaStore" node with a name, written as "Name", and a tree of child stores.
 * Children starts as an empty list. StoreMatcherClosure is a predicate object that matches a store
 * by comparing its name with a target store's name through ComparisonHelper.
 */
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    internal partial class SchemaStore4 : SchemaStoreBase
    {
        #region Properties
        /// <summary>
        /// Exposed as IEnumerable, so outside callers cannot add to it through this property. Only
        /// derived classes can replace the whole sequence.
        /// </summary>
        public IEnumerable<SchemaStore4> Children
        {
            get
            {
                return children;
            }
            protected set
            {
                children = value;
            }
        }
        #endregion

        #region Constructors
        public SchemaStore4()
        {
            // Starting with an empty list means enumerating Children never throws on a new
            // instance.
            Children = new List<SchemaStore4>();
        }
        #endregion

        #region Inner types
        private sealed partial class StoreMatcherClosure
        {
            /// <summary>
            /// targetStore must be assigned before this method is used as a predicate, or reading
            /// its StoreName throws NullReferenceException.
            /// </summary>
            public bool MatchesStore(SchemaStore4 store)
            {
                return ComparisonHelper.AreEqual(store.StoreName, targetStore.StoreName, ComparisonHelper.EqualityTarget);
            }
            public SchemaStore4 targetStore;
        }
        #endregion
        private IEnumerable<SchemaStore4> children;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string StoreName { get; set; }
    }
}

/*
 * StringTable is a URI node property that reports exactly one supported name, taken from a
 * resource lookup. UriProperty narrows the enumerable property to sequences of Uri, and its
 * StorageBackend reads as null unless the instance also implements IStorageBackend.
 */
using System;
using System.Collections.Generic;

namespace StringCollections
{
    class StringTable
        : Configuration.UriNodes.UriProperty
    {
        /// <summary>
        /// Static and readonly, so the resource is looked up once per type and every instance
        /// returns the same sequence.
        /// </summary>
        static readonly IEnumerable<string> supportedNames = new string[] { Runtime2.Bootstrapper.GetResource(144178) };

        public override IEnumerable<string> GetSupportedNames()
        {
            return StringTable.supportedNames;
        }

        public StringTable(string name)
            : base(name)
        {
        }

        [Obsolete("This constructor is only for serialization.", true)]
        public StringTable()
        {
        }
    }
}
namespace UriProperties
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    class UriProperty
        : PropertyModel.EnumerableProperty<Uri>
    {
        [Obsolete("This constructor is only for serialization.", true)]
        public UriProperty()
        {
        }

        private StorageAccess.IStorageBackend StorageBackend
        {
            get { return this as StorageAccess.IStorageBackend; }
        }
    }
}

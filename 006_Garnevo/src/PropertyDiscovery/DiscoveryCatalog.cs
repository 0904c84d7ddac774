/*
 * Declares the classes that map an XML tree onto objects through attributes from the Garnevo
 * serialization library. The attributes name the tree node and field each member is bound to.
 * DiscoveryCatalog is the "PropertiesDiscovery" root and holds a list of discovery entries.
 * PropertyGroup nodes hold a list of ChildPropertyInfo nodes, and TypeNameDescriptor handles their
 * "Type" field.
 */
using System;
using System.Collections.Generic;

using Discovery;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Localization.Model;
using PropertyGroups;
using PropertyDiscovery;

namespace PropertyDiscovery
{
    [SerializeTreeNode(TreeNodeName = "PropertiesDiscovery")]
    class DiscoveryCatalog
    {
      	IEnumerable<Discovery.DiscoveryBase> discoveries = default;
        /// <summary>
        /// The property is exposed as IEnumerable, and ActualListType names
        /// List&lt;DiscoveryBase&gt; as the concrete list type. Because the setter is private, code
        /// outside this class can only read the list.
        /// </summary>
        [SerializeChildTreeNodeList(ActualListType = typeof(List<Discovery.DiscoveryBase>))]
      	public IEnumerable<Discovery.DiscoveryBase> Discoveries
        {
            get
            {
                return discoveries;
            }
		    private set
            {
                discoveries = value;
            }
        }

        public static DiscoveryCatalog
            Create(string discoveryFilePath)
        {
            return null;
        }
    }
}
namespace TypeNaming
{
  	using Discovery;
    using Garnevo.Utilities.XmlSerialization;
    using Localization.Model;
    using PropertyGroups;
    /// <summary>
    /// Subclasses Naming.TypeNameRegistry and overrides its two lookups, one from a Type to a
    /// string name and one from a name back to a type.
    /// </summary>
    internal class TypeNameDescriptor :
      Naming.TypeNameRegistry
    {
        protected override
        string GetNameForType(Type transientObjectType)
        {
          return null;
        }

        protected override
        string GetTypeForName(string propertyType)
        {
            return null;
        }
    }
}
namespace PropertyGroups
{
    using TypeNaming;
    using Localization.Model;
    using Garnevo.Utilities.XmlSerialization;
    using System.Collections.Generic;
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// TypeFieldName and NodeDescriptorType tie the node's "Type" field to TypeNameDescriptor, the
    /// registry that translates between type names and types.
    /// </summary>
    [SerializeTreeNode(TypeFieldName = "Type", TreeNodeName = "PropertyGroup",
      NodeDescriptorType = typeof(TypeNameDescriptor))]
    internal abstract class PropertyGroup
    {
      	IEnumerable<ChildPropertyInfo> childInfos = default;

        public abstract bool IsVisible();

        [SerializeChildTreeNodeList(ActualListType = typeof(List<ChildPropertyInfo>))]
        public IEnumerable<ChildPropertyInfo> ChildInfos
        {
            get
            {
                return childInfos;
            }
            protected set
            {
                childInfos = value;
            }
        }

        /// <summary>
        /// By default any set of properties is accepted, and subclasses may override this check.
        /// </summary>
        public virtual bool Validate(IEnumerable<LocalizableItem> properties)
        {
            return true;
        }
        /// <summary>
        /// Every concrete group must implement this and must assign excludedProps before returning,
        /// as C# requires for out parameters.
        /// </summary>
        public abstract LocalizableItem Create(IEnumerable<LocalizableItem> properties, out IEnumerable<LocalizableItem> excludedProps);

        [SerializeTreeNode(TreeNodeName = "ChildPropertyInfo")]
        public class ChildPropertyInfo
        {
          	string name = default;
            [SerializeNodeField(NodeFieldName = "Name")]
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

         	string condition = default;
            /// <summary>
            /// Name has a public setter, but Condition's setter is private, so outside code can
            /// only read it.
            /// </summary>
            [SerializeNodeField(NodeFieldName = "Condition")]
            public string Condition
            {
                get
                {
                    return condition;
                }
                private set
                {
                    condition = value;
                }
            }

            public bool IsApplicable()
            {
                return true;
            }
        }
    }
}

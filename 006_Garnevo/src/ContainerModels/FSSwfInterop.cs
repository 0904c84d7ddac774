/*
 * Models interop tree nodes for the attribute-based XML serializer, where each SerializeNodeField
 * attribute maps a property to a named node field. ContainerNodeBase holds a root address as a
 * string, a container id and an encoding name; subclasses can assign the first two but not the
 * third. ElementValueNode builds on that base and adds an element-value field, a property-to-index
 * map and one id allocator shared by all instances. ParentIdNode derives straight from SwfElement
 * instead, so it carries only a parent id.
 */
using System;
using System.Collections.Generic;

namespace ContainerModels
{
    /// <summary>
    /// Base for interop containers. Subclasses carry the "SwfInterop" tree node attribute
    /// themselves, because this class declares none.
    /// </summary>
    internal class ContainerNodeBase: SwfElements.SwfElement
        {
        /// <summary>
        /// Leaves Root, ContainerId and Encoding null; subclasses can fill in Root and ContainerId
        /// through their protected setters, but never Encoding.
        /// </summary>
        protected ContainerNodeBase()
        {
        }

        /// <summary>
        /// A container made in code (NamedPropertyBinding.Format): the given root address, the
        /// given text as its id, and the name of the text's encoding.
        /// </summary>
        public ContainerNodeBase(Uri root, string containerId, string encoding)
        {
            // The Uri is kept only in its string form, and a null root throws here before any
            // property is set.
            Root = root.ToString();
            ContainerId = containerId;
            Encoding = encoding;
        }

        /// <summary>
        /// Unlike Root and ContainerId, this carries no SerializeNodeField attribute, and its
        /// private setter means only the three-argument constructor gives it a value.
        /// </summary>
        public string Encoding { get; private set; }

        /// <summary>
        /// The node field name matches the property name, and the protected setter lets subclasses
        /// assign it.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Root")]		
        public System.String Root
		 { get; protected set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ContainerId")]		
        public System.String ContainerId
		 { get; protected set; }
        }
}

namespace ElementValueModels
{
    /// <summary>
    /// Shares the "SwfInterop" tree node name with ParentIdNode and ArrayInteropNode, and inherits
    /// Root, ContainerId and Encoding from ContainerNodeBase.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfInterop")]
    internal class ElementValueNode: ContainerModels.ContainerNodeBase
        {
        /// <summary>
        /// Keyed by LocalizedProperty with Int32 values; readonly fixes the dictionary reference
        /// but not its contents.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<LocalizedProperties.LocalizedProperty, System.Int32> memberIndices;

        /// <summary>
        /// Static, so one allocator is created with the type and shared by every ElementValueNode.
        /// </summary>
        private static readonly IdAllocation.IdAllocator idAllocator = new IdAllocation.IdAllocator();

        /// <summary>
        /// Written under the field name "ElementValuePropName"; the private setter keeps assignment
        /// inside this class.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ElementValuePropName")]		
        public System.String ElementValuePropName
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private set { ; } }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool HasElementValues()
		 { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ContainsKey(LocalizedProperties.LocalizedProperty property)
		 { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TryGetIndex(LocalizedProperties.LocalizedProperty property)
		 { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RemoveKey(LocalizedProperties.LocalizedProperty property)
		 { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetPropertyName(System.Int32 memberIndex)
		 { return null; }
        }
}

namespace ParentModels
{
    /// <summary>
    /// Derives from SwfElement rather than ContainerNodeBase, so it has no Root, ContainerId or
    /// Encoding.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfInterop")]
    internal class ParentIdNode: SwfElements.SwfElement
        {
        /// <summary>
        /// Unlike most fields here, the setter is public, so any caller can set the parent id.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ParentId")]		
        public System.String ParentId
		 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return null; }  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ; } }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsChildOf(ConfigModel.ConfigProperty property)
		 { return true; }
        }
}

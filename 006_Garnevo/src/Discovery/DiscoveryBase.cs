/*
 * Declares an abstract base for discovery types, each of which builds a map from tree nodes to
 * their configuration properties. It also declares the descriptor that names their types for
 * serialization. The descriptor writes a type's full name. On reading, it turns that name into an
 * assembly-qualified name, or returns it unchanged when no type is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using ConfigModel;
using Descriptors;
using Visitors;

namespace Discovery
{
	[SerializeTreeNode(TreeNodeName = "Discovery", TypeFieldName = "Type", NodeDescriptorType = typeof(NodeDescriptor))]
	abstract class DiscoveryBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected DiscoveryBase()
		{
		}

		/// <summary>
		/// Returns the same map shape that ArgumentMerger's constructor accepts.
		/// </summary>
		public abstract IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> BuildArguments();
	}
}
namespace Descriptors
{
	class NodeDescriptor : Naming.TypeNameRegistry
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeDescriptor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string GetNameForType(Type type)
		{
			// The serializer's attribute carries no type field value, so the full type name is
			// written; GetTypeForName resolves it back.
			return type.FullName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override string GetTypeForName(string elementName)
		{
			// For a name that is not assembly-qualified, Type.GetType searches only the calling
			// assembly and the core library. Types from other assemblies therefore give null, and
			// the element name is returned as written.
			var type = Type.GetType(elementName);
			return type != null ? type.AssemblyQualifiedName : elementName;
		}
	}
}

/*
 * Models a tree node named ComplexPropsInfo with two child-node lists, property builders and
 * property groups, mapped to the tree through serialization attributes.
 */
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;



namespace ComplexPropsInfoModels {
	/// <seealso cref="ComplexPropertySerialization.ComplexPropertyBuilder" />
	/// <seealso cref="PropertyGroups.PropertyGroup" />
	[SerializeTreeNode(TreeNodeName = "ComplexPropsInfo")]
	class ComplexPropsInfo {
		#region Properties
		/// <summary>
		/// Items is typed as IEnumerable, so the attribute names List as the concrete type. With no
		/// constructor, Items stays null unless set through its private setter.
		/// </summary>
		[SerializeChildTreeNodeList(ActualListType = typeof(List<ComplexPropertySerialization.ComplexPropertyBuilder>))]
		public IEnumerable<ComplexPropertySerialization.ComplexPropertyBuilder> Items { get; private set; }
		/// <summary>
		/// The same pattern applies to Groups, with List of PropertyGroup as the concrete type.
		/// </summary>
		[SerializeChildTreeNodeList(ActualListType = typeof(List<PropertyGroups.PropertyGroup>))]
		public IEnumerable<PropertyGroups.PropertyGroup> Groups { get; private set; }
		#endregion
	}
}

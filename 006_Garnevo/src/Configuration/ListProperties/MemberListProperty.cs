using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Configuration.ListProperties
{
	/// <summary>
	/// A setting whose value is one member of a list (locale, border or shadow style).
	/// </summary>
	[SerializeTreeNode(TreeNodeName = "Property")]
	internal class MemberListProperty : NodeProperty<string>
	{
	}
}

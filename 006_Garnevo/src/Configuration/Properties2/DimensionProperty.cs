using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Configuration.Properties2
{
	/// <summary>
	/// A setting holding a length on the page.
	/// </summary>
	[SerializeTreeNode(TreeNodeName = "Property")]
	internal class DimensionProperty : NodeProperty<double>
	{
	}
}

using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Configuration.NumericProperties
{
	/// <summary>
	/// A setting holding a number (numeric parameters).
	/// </summary>
	[SerializeTreeNode(TreeNodeName = "Property")]
	internal class DoubleProperty : NodeProperty<double>
	{
	}
}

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
		public DoubleProperty(string name) : base(name)
		{
		}

		/// <summary>
		/// Use with caution, this constructor is only for serialization.
		/// </summary>
		[System.Obsolete("This constructor is only for serialization.", true)]
		public DoubleProperty()
		{
		}
	}
}

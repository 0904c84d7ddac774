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
		public DimensionProperty(string name) : base(name)
		{
		}

		/// <summary>
		/// Use with caution, this constructor is only for serialization.
		/// </summary>
		[System.Obsolete("This constructor is only for serialization.", true)]
		public DimensionProperty()
		{
		}
	}
}

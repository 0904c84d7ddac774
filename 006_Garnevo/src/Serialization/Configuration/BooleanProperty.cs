using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Serialization.Configuration
{
	[SerializeTreeNode(TreeNodeName = "Property")]
	internal class BooleanProperty : NodeProperty<bool>
	{
		private string defaultValueCondition;

		/// <summary>
		/// Created before the serializer fills it, which reads the name from the stored node.
		/// </summary>
		public BooleanProperty() : base(null)
		{
		}

		/// <summary>
		/// Read from the node's DefaultValueCondition field; only the serializer can set it.
		/// </summary>
		[SerializeNodeField(NodeFieldName = "DefaultValueCondition")]
		public string DefaultValueCondition
		{
			get
			{
				return this.defaultValueCondition;
			}
			private set
			{
				this.defaultValueCondition = value;
			}
		}

		/// <summary>
		/// Always returns false, whatever DefaultValueCondition holds.
		/// </summary>
		public bool IsDefault()
		{
			return false;
		}
	}
}

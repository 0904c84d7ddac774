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
		public MemberListProperty(string name) : base(name)
		{
		}

		/// <summary>
		/// Use with caution, this constructor is only for serialization.
		/// </summary>
		[System.Obsolete("This constructor is only for serialization.", true)]
		public MemberListProperty()
		{
		}
	}
}

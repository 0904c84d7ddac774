/*
 * Marks a field or property, possibly more than once, as serialized as a child tree node, with an
 * optional alternate node name stored as given.
 */
using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class SerializeChildTreeNodeAttribute : SerializeAttributeBase
	{
		public string AlternateTreeNodeName
		{
			get
			{
				return this.alternateTreeNodeName;
			}
			set
			{
				this.alternateTreeNodeName = value;
			}
		}

		private string alternateTreeNodeName;
	}
}

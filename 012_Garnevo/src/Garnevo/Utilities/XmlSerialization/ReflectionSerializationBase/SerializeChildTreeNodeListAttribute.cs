/*
 * Marks a field or property, possibly more than once, as a list of child tree nodes, adding an
 * optional alternate node name to the base list settings.
 */
using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class SerializeChildTreeNodeListAttribute : SerializeListAttribute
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

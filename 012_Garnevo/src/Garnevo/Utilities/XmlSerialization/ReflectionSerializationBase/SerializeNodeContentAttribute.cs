/*
 * Marks a field or property, possibly more than once, as serialized as node content.
 */
using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class SerializeNodeContentAttribute : SerializeAttributeBase
	{
	}
}

/*
 * Declares a two-way mapping between in-process node types and the strings stored in a type field.
 */
using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase {

	public interface INodeTypeDescriptor {
		string GetTypeFieldValue(Type nodeInprocType);
		Type GetNodeInprocType(string typeFieldValue);
	}
}

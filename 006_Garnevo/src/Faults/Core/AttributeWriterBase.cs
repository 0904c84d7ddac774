using System.Collections.Generic;
using AttributeModels;

namespace AttributeWriting
{
	/// <summary>
	/// Writes a value into the attribute records under the attribute name that a subclass gives.
	/// </summary>
	internal abstract class AttributeWriterBase
	{
		protected abstract string GetAttributeName();

		protected abstract void WriteAttributes(IList<AttributeNode> attributes, object value);
	}
}

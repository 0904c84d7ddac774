/*
 * Declares a complex-property builder whose serialization attributes tie it to a "ComplexProperty"
 * tree node, with two name strings stored as child nodes. Every override and predicate here
 * returns a constant, so no input sequence changes any result.
 */
using System.Collections.Generic;

using Garnevo.Utilities.XmlSerialization;

using Localization.Model;
using Sequences;

namespace ColorPropertyMapping
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ComplexProperty")]
	class ColorComplexProperty : ComplexPropertySerialization.ComplexPropertyBuilder
	{
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ColorPropName", AsTreeNode = true)]
		public string ColorPropName { get; private set; }
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "AlphaPropName", AsTreeNode = true)]
		public string AlphaPropName { get; private set; }

		public override bool ShouldExcludeProperties(IEnumerable<SequenceBase> properties)
		{
			return true;
		}

		/// <summary>
		/// Sets excludedProps to null and returns null for any input, so callers get null from both
		/// outputs, even for an empty collection.
		/// </summary>
		public override LocalizableItem Create(IEnumerable<SequenceBase> properties, out IEnumerable<SequenceBase> excludedProps)
		{
			excludedProps = null;
			return null;
		}

		/// <summary>
		/// These four predicates ignore their argument and answer true for any sequence, null
		/// included.
		/// </summary>
		bool IsColorProperty(SequenceBase a)
		{
			return true;
		}
		bool IsAlphaProperty(SequenceBase a)
		{
			return true;
		}
		bool IsColorMatch(SequenceBase a)
		{
			return true;
		}
		bool IsAlphaMatch(SequenceBase a)
		{
			return true;
		}
	}

}

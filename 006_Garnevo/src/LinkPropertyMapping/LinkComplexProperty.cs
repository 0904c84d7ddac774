/*
 * Declares a complex-property builder that its serialization attributes tie to a "ComplexProperty"
 * tree node, holding four property names and a group alias. The overrides, predicates and
 * converter ignore their inputs and return fixed values: true for every test and null for every
 * produced item.
 */
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;
using Localization.Model;
using Sequences;

namespace LinkPropertyMapping
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ComplexProperty")]
	class LinkComplexProperty : ComplexPropertySerialization.ComplexPropertyBuilder
	{
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MainPropName", AsTreeNode = true)]
		public string MainPropName { get; private set; }
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "TargetPropName", AsTreeNode = true)]
		public string TargetPropName { get; private set; }
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LabelPropName", AsTreeNode = true)]
		public string LabelPropName { get; private set; }
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UrlPropName", AsTreeNode = true)]
		public string UrlPropName { get; private set; }
		/// <summary>
		/// Unlike the four name fields above, this field omits AsTreeNode = true, so it is stored
		/// according to the serializer's default for that flag rather than forced to a tree node.
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "GroupNameAlias")]
		public string GroupNameAlias { get; private set; }

		/// <summary>
		/// Answers true for any collection, empty or not, because the argument is never read.
		/// </summary>
		public override bool ShouldExcludeProperties(IEnumerable<SequenceBase> properties)
		{
			return true;
		}

		/// <summary>
		/// The out parameter must be assigned before returning, so it is set to null, and the
		/// result is also null whatever properties are passed.
		/// </summary>
		public override LocalizableItem Create(IEnumerable<SequenceBase> properties, out IEnumerable<SequenceBase> excludedProps)
		{
			excludedProps = null;
			return null;
		}

		/// <summary>
		/// The role checks below and the match checks after them answer true for any argument.
		/// </summary>
		bool IsMainProperty(SequenceBase a)
		{
			return true;
		}
		bool IsTargetProperty(SequenceBase a)
		{
			return true;
		}
		bool IsLabelProperty(SequenceBase a)
		{
			return true;
		}
		bool IsUrlProperty(SequenceBase a)
		{
			return true;
		}

		bool IsMainMatch(SequenceBase a)
		{
			return true;
		}
		bool IsTargetMatch(SequenceBase a)
		{
			return true;
		}
		bool IsLabelMatch(SequenceBase a)
		{
			return true;
		}
		bool IsUrlMatch(SequenceBase a)
		{
			return true;
		}
		/// <summary>
		/// Returns null for any sequence, null included.
		/// </summary>
		private static LocalizableItem ToLocalizableItem(SequenceBase a)
		{
			return null;
		}


	}
}

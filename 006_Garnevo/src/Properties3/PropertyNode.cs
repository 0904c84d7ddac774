/*
 * A list property of Uri values that the serializer writes as Element nodes backed by a List<Uri>.
 * UriElements passes straight through to the base Values.
 */
#region Using Directives

using Filters;

using GenericProperties;

using Garnevo.Utilities.XmlSerialization;

#endregion

namespace Properties3
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
	internal class PropertyNode
		: ListPropertyBase<System.Uri>
	{
		#region Public Properties

		[ReflectionSerializationBase.SerializeNonTreeNodeList("Element", ActualListType = typeof(System.Collections.Generic.List<System.Uri>))]
		public System.Collections.Generic.IEnumerable<System.Uri> UriElements
		{
			get { return base.Values; }
			set { base.Values = value; }
		}

		#endregion

		public override PropertyBase Clone()
		{
			System.Uri valueClone = (System.Uri)this.Value;

			// A non-null Value is rebuilt from its string form, so the clone holds its own Uri. A
			// null Value carries over as null.
			if (!this.Value.IsNull())
				valueClone = new System.Uri(this.Value.ToString());

			return new PropertyNode()
				   {
				   Value = valueClone,
				   Custom = this.Custom
				   };
		}
	}
}

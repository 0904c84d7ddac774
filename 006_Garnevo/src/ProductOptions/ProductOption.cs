/*
 * Defines ProductOption, serialized as an Option node with a Name field and its OptionValue
 * entries as a child list. Name's getter returns null and its setter discards input; Values always
 * returns null and its private setter does nothing.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OptionValues;

namespace ProductOptions
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Option")]
	internal class ProductOption
	{
		private string _name;

		private List<OptionValue> _values;

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[ReflectionSerializationBase.SerializeChildTreeNodeList]
		public List<OptionValue> Values
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProductOption()
		{
		}
	}
}

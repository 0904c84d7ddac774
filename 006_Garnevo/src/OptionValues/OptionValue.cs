/*
 * Defines OptionValue, serialized as an OptionValue node with Name and Price fields, while Id
 * carries no serialization attribute. Every getter returns a fixed value (0, null or 0m) and every
 * setter discards its input, so the backing fields are never read or written.
 */
using System.Runtime.CompilerServices;

namespace OptionValues
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "OptionValue")]
	internal class OptionValue
	{
		private int _id;

		private string _name;

		private decimal _price;

		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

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

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Price")]
		public decimal Price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0m;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OptionValue()
		{
		}
	}
}

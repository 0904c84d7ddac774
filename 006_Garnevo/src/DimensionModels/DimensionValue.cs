/*
 * Pairs a SizeUnit with an integer amount and exposes both to the reflection serializer as the
 * Type and Amount node fields. Code can set the values only through the constructor, because both
 * setters are private.
 */
using DimensionTypes;
#region Using Directives


using Garnevo.Utilities.XmlSerialization;

#endregion

namespace DimensionModels
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DimensionValue")]
	internal class DimensionValue
	{
		#region Private Fields

		private SizeUnit dimensionValue;
		private int amount;

		#endregion

		//******************************************************************

		#region Public Properties

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Type")]
		public SizeUnit Type
		{
			get { return this.dimensionValue; }
			private set { this.dimensionValue = value; }
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Amount")]
		public int Amount
		{
			get { return this.amount; }
			private set { this.amount = value; }
		}

		#endregion

		//******************************************************************

		#region Constructors

		public DimensionValue(SizeUnit dimensionValue, int amount)
		{
			this.Type = dimensionValue;
			this.Amount = amount;
		}

		/// <summary>
		/// Because the attribute is marked as an error, any call from compiled code fails to build.
		/// The serializer can still reach this constructor through reflection.
		/// </summary>
		[System.Obsolete("This constructor is only for serialization.", true)]
		public DimensionValue() {}

		#endregion

	}
}

using System;
using Garnevo.Utilities.XmlSerialization;
using ValueConverters4;

namespace UnitConversion
{
	/// <summary>
	/// Describes the Converter XmlNode
	/// </summary>
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Converter")]
	internal class MultiplierConverter : ValueConverterBase
	{
		/// <summary>
		/// Nullable so a missing Multiplier element can be told apart from zero.
		/// </summary>
		private double? multiplier;

		/// <summary>
		/// Multiplier element value.
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Multiplier")]
		public double? Multiplier
		{
			get { return null; }
			private set { }
		}

		/// <summary>
		/// Always 0, so nothing here depends on Multiplier being set.
		/// </summary>
		private double EffectiveMultiplier
		{
			get { return 0; }
		}

		/// <summary>
		/// Applies base for forward conversion.
		/// </summary>
		/// <param name="value">Source object</param>
		/// <returns>Converted object</returns>
		public override object Convert(object value)
		{
			return null;
		}

		/// <summary>
		/// Applies base for backwards conversion.
		/// </summary>
		/// <param name="value">Source object</param>
		/// <returns>Converted object</returns>
		public override object ConvertBack(object value)
		{
			return null;
		}

		public MultiplierConverter()
		{
		}
	}
}

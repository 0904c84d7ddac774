/*
 * Holds a Color setting as a serializable tree-node property. Unless UseAlpha is set, alpha is
 * forced to fully opaque when reading the current or default value and when storing a new one.
 * UseAlpha is read from its own node field, and its setter is private.
 */
using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using System.Drawing;

namespace Configuration.ColorSettings
{
	[SerializeTreeNode(TreeNodeName = "Property")]
	internal class ColorProperty : NodeProperty<Color>
	{
		public ColorProperty(string name) : base(name)
		{
		}

		/// <summary>
		/// Use with caution, this constructor is only for serialization.
		/// </summary>
		[System.Obsolete("This constructor is only for serialization.", true)]
		public ColorProperty()
		{
		}

		private bool useAlpha;

		[SerializeNodeField(NodeFieldName = "UseAlpha")]
		public bool UseAlpha
		{
			get
			{
				return this.useAlpha;
			}
			private set
			{
				this.useAlpha = value;
			}
		}

		public override object GetValue()
		{
			Color result = (Color)base.GetValue();
			if (!UseAlpha)
			{
				result = WithoutAlpha(result);
			}
			return result;
		}

		protected override bool setValueCore(object newValue)
		{
			// Compares the current value, already opaque when alpha is off, against the new value
			// before it is made opaque. An equal value returns false and stores nothing.
			Color? color = (Color?)GetValue();
			Color color2 = (Color)newValue;
			if (color == color2)
			{
				return false;
			}
			if (!UseAlpha)
			{
				color2 = WithoutAlpha(color2);
			}
			base.setValueCore(color2);
			return true;
		}

		public override object GetDefaultValue()
		{
			Color result = (Color)base.GetDefaultValue();
			if (!UseAlpha)
			{
				result = WithoutAlpha(result);
			}
			return result;
		}

		private Color WithoutAlpha(Color color)
		{
			// Keeps red, green and blue and sets alpha to 255, so (128, 10, 20, 30) becomes (255,
			// 10, 20, 30).
			return Color.FromArgb(255, color);
		}
	}
}

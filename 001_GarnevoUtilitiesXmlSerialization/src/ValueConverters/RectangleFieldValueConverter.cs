/*
 * Converts a Rectangle to text of the form left;top;width;height and back.
 */
using System;
using System.Drawing;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class RectangleFieldValueConverter : IFieldValueConverter {

		private const string Separator = ";";

		#region Implementation of IFieldValueConverter
		
		public string ConvertToString(object actualValue) {
			// A null argument makes this unboxing cast throw, unlike converters that substitute a
			// default.
			Rectangle value = (Rectangle) actualValue;
			// For example, a rectangle at (10, 20) sized 30 by 40 becomes "10;20;30;40".
			return String.Format("{0}{4}{1}{4}{2}{4}{3}", value.Left, value.Top, value.Width, value.Height, Separator);
		}

		public object ConvertFromString(string serializedValue) {
			if (string.IsNullOrEmpty(serializedValue))
				return null;
			string[] parts = serializedValue.Split(new []{Separator}, StringSplitOptions.None);
			// A part count other than four, such as in "1;2;3", yields null instead of an
			// exception, but a non-numeric part still throws from int.Parse.
			if (parts.Length != 4)
				return null;
			return new Rectangle(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
		}

		#endregion
	}
}

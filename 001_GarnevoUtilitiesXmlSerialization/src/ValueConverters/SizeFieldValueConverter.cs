/*
 * Converts Size values to and from the text that Size.ToString produces, such as "{Width=3,
 * Height=4}".
 */
using System.Drawing;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class SizeFieldValueConverter : IFieldValueConverter {
		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			return ((Size) actualValue).ToString();
		}

		public object ConvertFromString(string serializedValue) {
			// Braces are stripped and the text is split on commas, so "{Width=3, Height=4}" gives
			// "Width=3" and " Height=4". Splitting each on '=' then takes "3" and "4".
			string[] pairs = serializedValue.Replace("{", string.Empty).Replace("}", string.Empty).Split(',');
			string width = pairs[0].Split('=')[1];
			string height = pairs[1].Split('=')[1];
			return new Size(int.Parse(width), int.Parse(height));
		}

		#endregion
	}
}

/*
 * Writes strings with the characters that XML cannot hold removed and reads them back unchanged. A
 * null value stays null, which the tree builder's SetNodeFieldValue treats as removing the
 * attribute.
 */
using System.Linq;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class StringFieldValueConverter : IFieldValueConverter {

		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			return actualValue == null ? null : cleanInvalidXmlChars(actualValue.ToString());
		}

		public object ConvertFromString(string serializedValue) {
			return serializedValue;
		}

		#endregion

		private static string cleanInvalidXmlChars(string text) {
			// A character is kept if it is allowed in XML or is either half of a surrogate pair.
			// This keeps characters beyond the basic plane even though each surrogate alone falls
			// outside the allowed ranges.
			return new string(text.Where((c, i) => isValidForXml(c) || char.IsSurrogatePair(text, i) ||
			                                       i > 0 && char.IsSurrogatePair(text, i - 1)).ToArray());
		}

		private static bool isValidForXml(char ch) {
			return ch == '\x9' || ch == '\xA' || ch == '\xD' || ch >= '\x20' && ch <= '\xD7FF' ||
			       ch >= '\xE000' && ch <= '\xFFFD' || ch >= 0x10000 && ch <= 0x10FFFF;
		}
	}
}

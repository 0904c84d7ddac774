/*
 * Lets an implementer expose, through one read-only property, the field value converter it
 * carries.
 */
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase {

	public interface IValueConverterHost {
		IFieldValueConverter ValueConverter { get; }
	}
}

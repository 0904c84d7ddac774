/*
 * A host exposes its IStringConverter through the read-only ValueConverter property.
 */
using App.Serialization;

namespace Conversion;

public interface IConverterHost
{
	IStringConverter ValueConverter { get; }
}
